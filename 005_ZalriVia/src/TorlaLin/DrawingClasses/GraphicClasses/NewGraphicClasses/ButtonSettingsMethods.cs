using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Presentation.Components;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Makes the ready-placed buttons of the screens (gmc.buttonMet): each method builds one kind
    /// of button, adds it to the form and returns it, so a form only hooks its Pressed event.
    /// Rectangles are given in the 640 x 480 design units; the button constructors scale them to
    /// the screen. Regular buttons sit in slots counted from a bottom corner of the form, the
    /// calculator keys in the grid beside the calculator's text box, the keyboard keys in the grid
    /// below the keyboard's text box.
    /// </summary>
    public class ButtonSettingsMethods
    {
        public enum SaveButtonTypes { Regular, Calculator, CalculatorNextToNext }

        public enum CalculatorButtonType
        {
            One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Zero, Comma, BackSpace,
            Pluss, Minus, PlussCoordinate, MinusCoordinate, DividedButton, EqualsButton,
            KeyBoardOne, KeyBoardTwo, KeyBoardThree, KeyBoardFour, KeyBoardFive, KeyBoardSix, KeyBoardSeven,
            KeyBoardEight, KeyBoardNine, KeyBoardZero, KeyBoardSpace, KeyBoardBackSpace,
            PlussButtonPassword, LineButtonPassword, DotButtonPassword, EqualsButtonPassword, CrosssignButtonPassword,
            StarButtonPassword, ExclamationMarkButtonPassword, AtButton, UnderscorePassword, DeleteButtonPassword,
            CommaButtonPassword
        }

        public enum KeyBoardButtonType
        {
            A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Æ, Ø, Å, SpanishN,
            Space, BackSpace, SwitchToLetters, SwitchToKeyBoard
        }

        public enum TypeOfButtonSettingsButton
        {
            BucketButton, MachineButton, HardWareButton, ProjectButton,
            SensorButton, ComputerButton, MessageButton, GPSButton,
            RegionalSettingsButton, BackUpAndImportButton, UpdateProgramButton, ScreenBrightnessButton, CalibrateTouchScreenButton,
            ProjectPrWButton, DocumentationButton, LocalisationButton, SettingsButtonProjectForm,
            BackUpButton, ImportButton, ImportAllButton, ImportZalriViaSettingsDatButton,
            LanguageButton, MeasuringUnit, TimeButton,
            RadiusButton, LogRefButton, BenchmarksButton
        }

        public enum TypeOfRatioToPercentButton { cmtom, degtopercent, percenttodeg, RatioToDeg, dividedtopercent }

        public enum LargeButtonType { Search, BoomButton, ArticBoomButton, BucketSensOnCtrl, BucketButton }

        private readonly MainMenuForm mainMenuForm;

        // Regular buttons: 90 x 90, 5 apart and 5 from the edges of the form.
        private const int iRegularSize = 90;
        private const int iRegularGap = 5;

        public ButtonSettingsMethods(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }

        #region Slots
        /// <summary>
        /// Design-unit size of the form: the form's pixels scaled back, or the menu window size
        /// while the form has no size yet.
        /// </summary>
        private Size DesignSize(Control form)
        {
            if (form == null || form.Width <= 0 || form.Height <= 0)
            {
                return mainMenuForm.graphicParameters.MenuWindowSizeGet;
            }
            return new Size(SizeAndLocationClass.DownSize(form.Width), SizeAndLocationClass.DownSize(form.Height));
        }

        /// <summary>
        /// Slot iX (1 = the column at the right edge) and iY (1 = the bottom row).
        /// </summary>
        public Rectangle Rectangle_RegularButton_RightBottom(Form zalriViaFormIncoming, int iX, int iY)
        {
            Size size = DesignSize(zalriViaFormIncoming);
            return new Rectangle(size.Width - iX * (iRegularSize + iRegularGap), size.Height - iY * (iRegularSize + iRegularGap), iRegularSize, iRegularSize);
        }

        /// <summary>
        /// Slot iX (1 = the column at the left edge) and iY (1 = the bottom row); slot 1,1 is the
        /// back button's.
        /// </summary>
        public Rectangle Rectangle_RegularButton_LeftBottom(Form zalriViaFormIncoming, int iX, int iY)
        {
            Size size = DesignSize(zalriViaFormIncoming);
            return new Rectangle(iRegularGap + (iX - 1) * (iRegularSize + iRegularGap), size.Height - iY * (iRegularSize + iRegularGap), iRegularSize, iRegularSize);
        }

        /// <summary>
        /// Width-wide button in the middle of the bottom row, iOffset design units right of the
        /// middle (negative: left of it).
        /// </summary>
        private Rectangle MiddleBottom(Form form, int iWidth, int iOffset)
        {
            Size size = DesignSize(form);
            return new Rectangle(size.Width / 2 - iWidth / 2 + iOffset, size.Height - iRegularSize - iRegularGap, iWidth, iRegularSize);
        }
        #endregion Slots

        #region Building
        private static void AddToForm(Control form, Control button)
        {
            form.Controls.Add(button);
            button.Enabled = true;
            button.Visible = true;
            button.BringToFront();
        }

        public PictureBoxButton GetPictureBoxButtonWithTextAndImage(Form zalriViaFormIncoming, Rectangle rectangle, Bitmap image, string sText)
        {
            return ImageAndText(mainMenuForm, zalriViaFormIncoming, rectangle, image, sText);
        }

        public MenuPictureBoxButton GetMenuPictureBoxButtonWithTextAndImage(Form zalriViaFormIncoming, Rectangle rectangle, Bitmap image, string sText)
        {
            RegularButtonColors gp = new RegularButtonColors(mainMenuForm);
            MenuPictureBoxButton button = new MenuPictureBoxButton(mainMenuForm, rectangle, gp.Back, gp.Pressed, sText,
                FontClass.Font_Regular_10f, 5, 67, gp.Fore);
            button.Image = image;
            button.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
            AddToForm(zalriViaFormIncoming, button);
            return button;
        }

        /// <summary>
        /// The regular button: picture at the top, text below it.
        /// </summary>
        private static PictureBoxButton ImageAndText(MainMenuForm mainMenuFormIncoming, Form form, Rectangle rectangle, Bitmap image, string sText)
        {
            RegularButtonColors gp = new RegularButtonColors(mainMenuFormIncoming);
            PictureBoxButton button = new PictureBoxButton(mainMenuFormIncoming, rectangle, gp.Back, gp.Pressed, sText,
                FontClass.Font_Regular_10f, 5, 67, gp.Fore);
            button.Image = image;
            button.Anchor = mainMenuFormIncoming.graphicParameters.SelectButtonAnchorStylesGet;
            AddToForm(form, button);
            return button;
        }

        /// <summary>
        /// Text only, centred.
        /// </summary>
        private static PictureBoxButton Text(MainMenuForm mainMenuFormIncoming, Form form, Rectangle rectangle, string sText, Font font, Color back, Color pressed, Color fore)
        {
            PictureBoxButton button = new PictureBoxButton(mainMenuFormIncoming, rectangle, back, pressed, sText, font, fore, 1);
            button.Anchor = mainMenuFormIncoming.graphicParameters.SelectButtonAnchorStylesGet;
            AddToForm(form, button);
            return button;
        }

        /// <summary>
        /// Wide button with its picture placed by button kind iKind (the special kinds of the
        /// PictureBoxButton image-and-text constructor) and the text at fYText.
        /// </summary>
        private static PictureBoxButton Special(MainMenuForm mainMenuFormIncoming, Form form, Rectangle rectangle, Bitmap image, string sText, Font font, float fYText, int iKind)
        {
            RegularButtonColors gp = new RegularButtonColors(mainMenuFormIncoming);
            PictureBoxButton button = new PictureBoxButton(mainMenuFormIncoming, rectangle, gp.Back, gp.Pressed, sText, font, 40, fYText, gp.Fore, iKind);
            button.Image = image;
            button.Anchor = mainMenuFormIncoming.graphicParameters.MenuButtonAnchorStylesGet;
            AddToForm(form, button);
            return button;
        }

        /// <summary>
        /// The colours of the regular buttons, read once from the graphic parameters.
        /// </summary>
        private struct RegularButtonColors
        {
            public Color Back, Pressed, Fore;
            public RegularButtonColors(MainMenuForm mainMenuFormIncoming)
            {
                Back = mainMenuFormIncoming.graphicParameters.SelectButtonBackColor;
                Pressed = mainMenuFormIncoming.graphicParameters.SelectButtonBackColorSelected;
                Fore = mainMenuFormIncoming.graphicParameters.SelectButtonForeColor;
            }
        }
        #endregion Building

        #region Regular buttons
        public PictureBoxButton GetRegularBackButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.arrow_left_blue_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Back);
        }

        public PictureBoxButton GetWizardBackButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.arrow_left_blue_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Back);
        }

        /// <summary>
        /// bHidden: the button is made (so the form's handlers can be hooked) but not shown.
        /// </summary>
        public PictureBoxButton GetWizardBackButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, bool bHidden)
        {
            PictureBoxButton button = GetWizardBackButton(mainMenuFormIncoming, zalriViaFormIncoming);
            button.Visible = !bHidden;
            return button;
        }

        public PictureBoxButton GetCancelButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.delete_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Cancel);
        }

        public PictureBoxButton GetCloseButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.delete_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Back);
        }

        public PictureBoxButton GetRegularDetailsButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.information1_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Details);
        }

        public PictureBoxButton GetRegularCalculatorButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 3, 1),
                ImageFileRetriever.calculator(), mainMenuFormIncoming.allTextStrings.Navigation_Calculator);
        }

        public PictureBoxButton GetRegularDeleteButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.delete2_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Delete);
        }

        public PictureBoxButton GetRegularNewButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 3, 1),
                ImageFileRetriever.add_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_New);
        }

        /// <summary>
        /// Slot 3 from the right: the lists keep the bottom right slots for Info (slot 1 or 2).
        /// </summary>
        public PictureBoxButton GetRegularUseButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 3, 1),
                ImageFileRetriever.check_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Use);
        }

        public PictureBoxButton GetRegularUseButtonAtRight(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.check_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Use);
        }

        public PictureBoxButton GetRegularUseButtonatDifferentPosition(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.check_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Use);
        }

        public PictureBoxButton GetEditButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.Edit_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Edit);
        }

        public PictureBoxButton GetRegularViewButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return GetRegularViewButton(mainMenuFormIncoming, zalriViaFormIncoming, 4);
        }

        /// <summary>
        /// iSlotFromRight: the slot of the bottom row, counted from the right edge.
        /// </summary>
        public PictureBoxButton GetRegularViewButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, int iSlotFromRight)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, iSlotFromRight, 1),
                ImageFileRetriever.find_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Select);
        }

        /// <summary>
        /// iSlotFromRight: counted from the slot left of the bottom right one, which its lists keep
        /// for Info or Next.
        /// </summary>
        public PictureBoxButton GetExportButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, int iSlotFromRight)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, iSlotFromRight + 1, 1),
                ImageFileRetriever.export1(), mainMenuFormIncoming.allTextStrings.Documentation_Export);
        }

        public PictureBoxButton GetRegularAllButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.check_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_All);
        }

        public PictureBoxButton GetRetryButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.arrow_right_blue_128x128(), "Retry");
        }

        public PictureBoxButton GetRegularDriverReinstallButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.gears_128x128(), "Drivers");
        }

        public PictureBoxButton GetWiredSensorPositionButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 3, 1),
                ImageFileRetriever.gears_128x128(), mainMenuFormIncoming.allTextStrings.AdjustmentPosition);
        }

        public PictureBoxButton GetRegularSendButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.Send(), "Send");
        }

        public PictureBoxButton GetRegularReplyButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 2, 1),
                ImageFileRetriever.Reply(), "Reply");
        }

        public PictureBoxButton GetRegularPlusButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 3, 1),
                ImageFileRetriever.Navigate_plus128x128(), "+");
        }

        public PictureBoxButton GetRegularMinusButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 4, 1),
                ImageFileRetriever.Navigate_minus_128x128(), "-");
        }

        public MenuPictureBoxButton GetRegularMoveLineButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return GetMenuPictureBoxButtonWithTextAndImage(zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, 2, 3),
                ImageFileRetriever.arrow_right_blue_128x128(), mainMenuFormIncoming.allTextStrings.Digging_MoveLine);
        }

        /// <summary>
        /// bInDiggingWindow: the digging windows keep the bottom row's right slots for their own
        /// buttons, so the log button goes to slot 5 there, and to slot 2 elsewhere.
        /// </summary>
        public PictureBoxButton GetLogSystemButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, bool bInDiggingWindow)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, bInDiggingWindow ? 5 : 2, 1),
                ImageFileRetriever.Log(), mainMenuFormIncoming.allTextStrings.Sensor_LogSensorData);
        }

        /// <summary>
        /// The arrows at the right edge beside a list: Up above Down.
        /// </summary>
        public PictureBoxButton GetRegularUpButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            Size size = DesignSize(zalriViaFormIncoming);
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuFormIncoming.graphicParameters;
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming,
                new Rectangle(size.Width - gp.UpDownButtonDistanceFromSide - gp.UpDownButtonWidth, gp.UpDownButtonDistanceFromTop, gp.UpDownButtonWidth, gp.UpDownButtonHeight),
                ImageFileRetriever.navigate_up_128x128(), "");
        }

        public PictureBoxButton GetRegularDownButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            Size size = DesignSize(zalriViaFormIncoming);
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuFormIncoming.graphicParameters;
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming,
                new Rectangle(size.Width - gp.UpDownButtonDistanceFromSide - gp.UpDownButtonWidth,
                    gp.UpDownButtonDistanceFromTop + gp.UpDownButtonHeight + gp.UpDownButtonDistanceBeetweenButtons, gp.UpDownButtonWidth, gp.UpDownButtonHeight),
                ImageFileRetriever.navigate_down_128x128(), "");
        }
        #endregion Regular buttons

        #region Next, save and OK
        /// <summary>
        /// Next of a wizard step with a calculator: in the bottom row, left of the calculator.
        /// </summary>
        public PictureBoxButton GetWizardNextButtonCalculator(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, NextToCalculatorRectangle(zalriViaFormIncoming, 0),
                ImageFileRetriever.arrow_right_blue_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Next);
        }

        /// <summary>
        /// Next of a wizard step with a keyboard: the bottom right slot, beside the keyboard's
        /// lowest row.
        /// </summary>
        public PictureBoxButton GetWizardNextButtonKeyBoard(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 1, 1),
                ImageFileRetriever.arrow_right_blue_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Next);
        }

        /// <summary>
        /// Regular: the bottom right slot. Calculator: where a wizard step has its Next, beside
        /// the calculator. CalculatorNextToNext: left of that, for a step that shows both.
        /// </summary>
        public PictureBoxButton GetSaveButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, SaveButtonTypes saveButtonType)
        {
            Rectangle rectangle;
            switch (saveButtonType)
            {
                case SaveButtonTypes.Calculator:
                    rectangle = NextToCalculatorRectangle(zalriViaFormIncoming, 0);
                    break;
                case SaveButtonTypes.CalculatorNextToNext:
                    rectangle = NextToCalculatorRectangle(zalriViaFormIncoming, 1);
                    break;
                default:
                    rectangle = Rectangle_RegularButton_RightBottom(zalriViaFormIncoming, 1, 1);
                    break;
            }
            return ImageAndText(mainMenuFormIncoming, zalriViaFormIncoming, rectangle,
                ImageFileRetriever.disk_blue_128x128(), mainMenuFormIncoming.allTextStrings.Navigation_Save);
        }

        /// <summary>
        /// iColumnsFurtherLeft = 0: a select button's width and distance left of the calculator;
        /// 1: one more to the left. In the bottom row, as the steps that place their Next
        /// themselves put it (SelectButtonDistanceFromCalculator, SelectButtonDistanceFromBottom).
        /// </summary>
        private Rectangle NextToCalculatorRectangle(Form form, int iColumnsFurtherLeft)
        {
            Point calculator = CalculatorOrigin();
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            int iPitch = gp.SelectButtonWidth + gp.SelectButtonDistanceFromCalculator;
            return new Rectangle(calculator.X - (iColumnsFurtherLeft + 1) * iPitch, DesignSize(form).Height - gp.SelectButtonHeight - gp.SelectButtonDistanceFromBottom, gp.SelectButtonWidth, gp.SelectButtonHeight);
        }

        public PictureBoxButton GetOKButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, string sText)
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuFormIncoming.graphicParameters;
            Rectangle rectangle = MiddleBottom(zalriViaFormIncoming, gp.OKButtonSize.Width, 0);
            return Text(mainMenuFormIncoming, zalriViaFormIncoming, rectangle, sText, FontClass.Font_Regular_22f,
                gp.OKButtonBackColor, gp.OKButtonBackColorSelected, gp.OKButtonForeColor);
        }
        #endregion Next, save and OK

        #region Yes and no
        // Yes right of the middle of the bottom row, No left of it.
        private PictureBoxButton Yes(MainMenuForm mainMenuFormIncoming, Form form, string sText)
        {
            int iWidth = mainMenuFormIncoming.graphicParameters.YesNoButtonWidth;
            return ImageAndText(mainMenuFormIncoming, form, MiddleBottom(form, iWidth, iWidth / 2 + iRegularGap), ImageFileRetriever.check_128x128(), sText);
        }

        private PictureBoxButton No(MainMenuForm mainMenuFormIncoming, Form form, string sText, Bitmap image)
        {
            int iWidth = mainMenuFormIncoming.graphicParameters.YesNoButtonWidth;
            return ImageAndText(mainMenuFormIncoming, form, MiddleBottom(form, iWidth, -iWidth / 2 - iRegularGap), image, sText);
        }

        public PictureBoxButton GetYesButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return Yes(mainMenuFormIncoming, zalriViaFormIncoming, mainMenuFormIncoming.allTextStrings.Navigation_Yes);
        }

        public PictureBoxButton GetRegularYesButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return Yes(mainMenuFormIncoming, zalriViaFormIncoming, mainMenuFormIncoming.allTextStrings.Navigation_Yes);
        }

        public PictureBoxButton GetRegularYesButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, string sText)
        {
            return Yes(mainMenuFormIncoming, zalriViaFormIncoming, sText);
        }

        public PictureBoxButton GetLowYesButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return Yes(mainMenuFormIncoming, zalriViaFormIncoming, mainMenuFormIncoming.allTextStrings.Navigation_Yes);
        }

        public PictureBoxButton GetSimilarAsYesButtonWithText(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, string sText)
        {
            return Yes(mainMenuFormIncoming, zalriViaFormIncoming, sText);
        }

        public PictureBoxButton GetNoButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return No(mainMenuFormIncoming, zalriViaFormIncoming, mainMenuFormIncoming.allTextStrings.Navigation_No, ImageFileRetriever.delete_128x128());
        }

        public PictureBoxButton GetNoButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, string sText)
        {
            return No(mainMenuFormIncoming, zalriViaFormIncoming, sText, ImageFileRetriever.delete_128x128());
        }

        public PictureBoxButton GetLowNoButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return No(mainMenuFormIncoming, zalriViaFormIncoming, mainMenuFormIncoming.allTextStrings.Navigation_No, ImageFileRetriever.delete_128x128());
        }

        public PictureBoxButton GetSimilarAsNoButtonWithText(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, string sText)
        {
            return No(mainMenuFormIncoming, zalriViaFormIncoming, sText, ImageFileRetriever.delete_128x128());
        }

        public PictureBoxButton GetNoButtonWithCross(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            return No(mainMenuFormIncoming, zalriViaFormIncoming, mainMenuFormIncoming.allTextStrings.Navigation_No, ImageFileRetriever.delete2_128x128());
        }

        public PictureBoxButton GetNoButtonWithCross(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, string sText)
        {
            return No(mainMenuFormIncoming, zalriViaFormIncoming, sText, ImageFileRetriever.delete2_128x128());
        }

        public PictureBoxButton GetNoButtonWithOutCross(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming)
        {
            int iWidth = mainMenuFormIncoming.graphicParameters.YesNoButtonWidth;
            RegularButtonColors gp = new RegularButtonColors(mainMenuFormIncoming);
            return Text(mainMenuFormIncoming, zalriViaFormIncoming, MiddleBottom(zalriViaFormIncoming, iWidth, -iWidth / 2 - iRegularGap),
                mainMenuFormIncoming.allTextStrings.Navigation_No, FontClass.Font_Regular_22f, gp.Back, gp.Pressed, gp.Fore);
        }
        #endregion Yes and no

        #region Settings and large buttons
        /// <summary>
        /// The wide buttons of the settings menus, one under the other in the middle of the form,
        /// each kind in its place in the menu it belongs to.
        /// </summary>
        public PictureBoxButton GetSettingsButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, Bitmap image, string sText, TypeOfButtonSettingsButton typeOfButton)
        {
            int iSlot = 0;
            int iKind = 3;
            switch (typeOfButton)
            {
                case TypeOfButtonSettingsButton.BucketButton: iSlot = 0; break;
                case TypeOfButtonSettingsButton.MachineButton: iSlot = 1; iKind = 4; break;
                case TypeOfButtonSettingsButton.HardWareButton: iSlot = 2; break;
                case TypeOfButtonSettingsButton.ProjectButton: iSlot = 3; break;
                case TypeOfButtonSettingsButton.SensorButton: iSlot = 0; iKind = 5; break;
                case TypeOfButtonSettingsButton.ComputerButton: iSlot = 1; break;
                case TypeOfButtonSettingsButton.MessageButton: iSlot = 2; break;
                case TypeOfButtonSettingsButton.GPSButton: iSlot = 3; break;
                case TypeOfButtonSettingsButton.RegionalSettingsButton: iSlot = 0; break;
                case TypeOfButtonSettingsButton.BackUpAndImportButton: iSlot = 1; break;
                case TypeOfButtonSettingsButton.UpdateProgramButton: iSlot = 2; break;
                case TypeOfButtonSettingsButton.ScreenBrightnessButton: iSlot = 3; break;
                case TypeOfButtonSettingsButton.CalibrateTouchScreenButton: iSlot = 3; break;
                case TypeOfButtonSettingsButton.ProjectPrWButton: iSlot = 0; break;
                case TypeOfButtonSettingsButton.DocumentationButton: iSlot = 1; break;
                case TypeOfButtonSettingsButton.LocalisationButton: iSlot = 2; break;
                case TypeOfButtonSettingsButton.SettingsButtonProjectForm: iSlot = 3; break;
                case TypeOfButtonSettingsButton.BackUpButton: iSlot = 0; iKind = 12; break;
                case TypeOfButtonSettingsButton.ImportButton: iSlot = 1; iKind = 12; break;
                case TypeOfButtonSettingsButton.ImportAllButton: iSlot = 2; iKind = 12; break;
                case TypeOfButtonSettingsButton.ImportZalriViaSettingsDatButton: iSlot = 3; iKind = 12; break;
                case TypeOfButtonSettingsButton.LanguageButton: iSlot = 0; break;
                case TypeOfButtonSettingsButton.MeasuringUnit: iSlot = 1; break;
                case TypeOfButtonSettingsButton.TimeButton: iSlot = 2; break;
                case TypeOfButtonSettingsButton.RadiusButton: iSlot = 0; break;
                case TypeOfButtonSettingsButton.LogRefButton: iSlot = 1; break;
                case TypeOfButtonSettingsButton.BenchmarksButton: iSlot = 2; break;
            }
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuFormIncoming.graphicParameters;
            Size size = DesignSize(zalriViaFormIncoming);
            Rectangle rectangle = new Rectangle(size.Width / 2 - gp.MenuButtonWidth / 2,
                gp.FormTrackingLabelDistanceFromTop + gp.FormTrackingLabelHeight + gp.MenuButtonDistanceFromFormTrackingLabel + iSlot * (gp.MenuButtonHeight + gp.MenuButtonVerticalDistanceBetweenButtons),
                gp.MenuButtonWidth, gp.MenuButtonHeight);
            return Special(mainMenuFormIncoming, zalriViaFormIncoming, rectangle, image, sText, FontClass.Font_Regular_22f, 0, iKind);
        }

        /// <summary>
        /// Search: a wide button with a small picture left of its text. Boom and articulated boom,
        /// control arm and bucket: two large picture buttons side by side to choose between.
        /// </summary>
        public PictureBoxButton GetLargeButtonWithImage(Form zalriViaFormIncoming, LargeButtonType largeButtonType, Bitmap image)
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            switch (largeButtonType)
            {
                case LargeButtonType.BoomButton:
                    return Special(mainMenuForm, zalriViaFormIncoming, new Rectangle(20, 110, 290, 230), image, mainMenuForm.allTextStrings.MachineWizard_StandardBoom, FontClass.Font_Regular_16f, 200, 8);
                case LargeButtonType.ArticBoomButton:
                    return Special(mainMenuForm, zalriViaFormIncoming, new Rectangle(330, 110, 290, 230), image, mainMenuForm.allTextStrings.MachineWizard_ArticulatedBoom, FontClass.Font_Regular_16f, 200, 7);
                case LargeButtonType.BucketSensOnCtrl:
                    return Special(mainMenuForm, zalriViaFormIncoming, new Rectangle(20, 110, 280, 200), image, "", FontClass.Font_Regular_16f, 170, 14);
                case LargeButtonType.BucketButton:
                    return Special(mainMenuForm, zalriViaFormIncoming, new Rectangle(340, 110, 280, 200), image, "", FontClass.Font_Regular_16f, 170, 14);
                default:
                    return Special(mainMenuForm, zalriViaFormIncoming,
                        new Rectangle(gp.SearchButtonLocationX, DesignSize(zalriViaFormIncoming).Height / 2 - gp.SearchButtonHeight / 2, gp.SearchButtonWidth, gp.SearchButtonHeight),
                        image, mainMenuForm.allTextStrings.ProgramSettings_Search, FontClass.Font_Regular_16f, 0, 9);
            }
        }

        /// <summary>
        /// The button that switches a converting calculator to its other direction, beside the
        /// back button.
        /// </summary>
        public PictureBoxButton GetRatioToPercentButton(MainMenuForm mainMenuFormIncoming, Form zalriViaFormIncoming, TypeOfRatioToPercentButton typeOfButton)
        {
            string sText;
            switch (typeOfButton)
            {
                case TypeOfRatioToPercentButton.cmtom: sText = "cm > m"; break;
                case TypeOfRatioToPercentButton.degtopercent: sText = "° > %"; break;
                case TypeOfRatioToPercentButton.percenttodeg: sText = "% > °"; break;
                case TypeOfRatioToPercentButton.RatioToDeg: sText = "1:x > °"; break;
                default: sText = "1:x > %"; break;
            }
            RegularButtonColors gp = new RegularButtonColors(mainMenuFormIncoming);
            // The degrees and percent calculators hold two of these (a ratio and a degree/percent
            // conversion): the degree/percent one stands beside the other, not on top of it.
            int column = typeOfButton == TypeOfRatioToPercentButton.percenttodeg || typeOfButton == TypeOfRatioToPercentButton.degtopercent ? 3 : 2;
            return Text(mainMenuFormIncoming, zalriViaFormIncoming, Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming, column, 1), sText, FontClass.Font_Regular_16f, gp.Back, gp.Pressed, gp.Fore);
        }

        /// <summary>
        /// Arrow of the demo position controls; the digging window places the four arrows itself
        /// from this one's place and size.
        /// </summary>
        public PictureBoxButton MoveGPSDemoButton(Form zalriViaFormIncoming, string sArrow)
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            return Text(mainMenuForm, zalriViaFormIncoming, new Rectangle(DesignSize(zalriViaFormIncoming).Width / 2 - gp.CalculatorButtonWidth / 2, 100, gp.CalculatorButtonWidth, gp.CalculatorButtonHeight),
                sArrow, FontClass.Font_Regular_26f, gp.CalculatorButtonBackColor, gp.CalculatorButtonBackColorSelected, gp.CalculatorButtonForeColor);
        }
        #endregion Settings and large buttons

        #region Calculator keys
        /// <summary>
        /// Design-unit top left of the calculator's text box (the same place CalculatorMethods
        /// gives the calculator panel, before scaling).
        /// </summary>
        private Point CalculatorOrigin()
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            return new Point(SizeAndLocationClass.DownSize(SizeAndLocationClass.AdjustToScreenSize(640, true)) - 3 * gp.CalculatorButtonWidth - 3 * gp.CalculatorButtonHorizontalDistanceBeetweenButtons, 30);
        }

        /// <summary>
        /// A key of the calculator: digits in three columns under the text box (1 2 3 / 4 5 6 /
        /// 7 8 9 / 0 , backspace), the sign, divide and equals keys in the column left of them.
        /// The keyboard's number and sign keys (KeyBoard..., ...Password, AtButton) go to the
        /// keyboard's grid instead.
        /// </summary>
        public PictureBoxButton CalculatorButton(Form zalriViaFormIncoming, bool bWithPlussMinus, CalculatorButtonType calculatorButtonType)
        {
            TorlaLin.Text.AllTextStrings text = mainMenuForm.allTextStrings;
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            int iColumn, iRow;
            string sText;
            switch (calculatorButtonType)
            {
                case CalculatorButtonType.One: iColumn = 0; iRow = 0; sText = text.Digit_One; break;
                case CalculatorButtonType.Two: iColumn = 1; iRow = 0; sText = text.Digit_Two; break;
                case CalculatorButtonType.Three: iColumn = 2; iRow = 0; sText = text.Digit_Three; break;
                case CalculatorButtonType.Four: iColumn = 0; iRow = 1; sText = text.Digit_Four; break;
                case CalculatorButtonType.Five: iColumn = 1; iRow = 1; sText = text.Digit_Five; break;
                case CalculatorButtonType.Six: iColumn = 2; iRow = 1; sText = text.Digit_Six; break;
                case CalculatorButtonType.Seven: iColumn = 0; iRow = 2; sText = text.Digit_Seven; break;
                case CalculatorButtonType.Eight: iColumn = 1; iRow = 2; sText = text.Digit_Eight; break;
                case CalculatorButtonType.Nine: iColumn = 2; iRow = 2; sText = text.Digit_Nine; break;
                case CalculatorButtonType.Zero: iColumn = 0; iRow = 3; sText = text.Digit_Zero; break;
                case CalculatorButtonType.Comma: iColumn = 1; iRow = 3; sText = ","; break;
                case CalculatorButtonType.BackSpace: iColumn = 2; iRow = 3; sText = "<"; break;
                case CalculatorButtonType.DividedButton: iColumn = -1; iRow = 0; sText = ":"; break;
                case CalculatorButtonType.Pluss:
                case CalculatorButtonType.PlussCoordinate: iColumn = -1; iRow = 1; sText = "+"; break;
                case CalculatorButtonType.Minus:
                case CalculatorButtonType.MinusCoordinate: iColumn = -1; iRow = 2; sText = "-"; break;
                case CalculatorButtonType.EqualsButton: iColumn = -1; iRow = 3; sText = "="; break;
                default:
                    return KeyBoardGridButton(zalriViaFormIncoming, calculatorButtonType);
            }
            Point origin = CalculatorOrigin();
            Rectangle rectangle = new Rectangle(
                origin.X + iColumn * (gp.CalculatorButtonWidth + gp.CalculatorButtonHorizontalDistanceBeetweenButtons),
                origin.Y + gp.CalculatorTextBoxHeight + gp.CalculatorButtonDistanceYFromCalculatorTextBox + iRow * (gp.CalculatorButtonHeight + gp.CalculatorButtonVerticalDistanceBeetweenButtons),
                gp.CalculatorButtonWidth, gp.CalculatorButtonHeight);
            PictureBoxButton button = Text(mainMenuForm, zalriViaFormIncoming, rectangle, sText, FontClass.Font_Regular_26f,
                gp.CalculatorButtonBackColor, gp.CalculatorButtonBackColorSelected, gp.CalculatorButtonForeColor);
            button.Anchor = gp.CalculatorButtonAnchorStylesGet;
            return button;
        }
        #endregion Calculator keys

        #region Keyboard keys
        // The keyboard's grid: eight keys a row under the keyboard's text box (the keyboard stands
        // at 2,25), four full rows and a fifth between the bottom corner buttons.
        private Rectangle KeyBoardRectangle(int iColumn, int iRow, int iKeysWide)
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            int iPitchX = gp.KeyBoardButtonWidth + gp.KeyBoardButtonHorizontalDistanceBeetweenButtons;
            int iPitchY = gp.KeyBoardButtonHeight + gp.KeyBoardButtonVerticalDistanceBeetweenButtons;
            int iX0 = 2 + gp.KeyBoardButtonDistanceFromSide;
            int iY0 = 25 + gp.KeyBoardTextBoxDistanceFromTop + gp.KeyBoardTextBoxHeight + gp.KeyBoardButtonDistanceYFromKeyBoardTextBox;
            if (iRow == 4)
            {
                // The fifth row starts right of the bottom left corner button.
                iX0 = iRegularGap + iRegularSize + iRegularGap;
            }
            return new Rectangle(iX0 + iColumn * iPitchX, iY0 + iRow * iPitchY, iKeysWide * iPitchX - gp.KeyBoardButtonHorizontalDistanceBeetweenButtons, gp.KeyBoardButtonHeight);
        }

        private PictureBoxButton KeyBoardKey(Form form, Rectangle rectangle, string sText)
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            PictureBoxButton button = Text(mainMenuForm, form, rectangle, sText, FontClass.Font_Regular_16f,
                gp.KeyBoardButtonBackColor, gp.KeyBoardButtonBackColorSelected, gp.KeyBoardButtonForeColor);
            button.Anchor = gp.KeyBoardButtonAnchorStylesGet;
            return button;
        }

        /// <summary>
        /// A letter key: A to Z eight a row, the national letters after Z, backspace at the end
        /// of the fourth row, space and the switch between letters and numbers in the fifth.
        /// </summary>
        public PictureBoxButton KeyboardButton(Form zalriViaFormIncoming, KeyBoardButtonType keyBoardButtonType)
        {
            TorlaLin.Text.AllTextStrings text = mainMenuForm.allTextStrings;
            switch (keyBoardButtonType)
            {
                case KeyBoardButtonType.Æ: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(2, 3, 1), text.Letter_Æ);
                case KeyBoardButtonType.Ø: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(3, 3, 1), text.Letter_Ø);
                case KeyBoardButtonType.Å: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(4, 3, 1), text.Letter_Å);
                case KeyBoardButtonType.SpanishN: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(2, 3, 1), "Ñ");
                case KeyBoardButtonType.BackSpace: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(5, 3, 3), "<");
                case KeyBoardButtonType.Space: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(1, 4, 3), "");
                case KeyBoardButtonType.SwitchToLetters: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(4, 4, 1), "ABC");
                case KeyBoardButtonType.SwitchToKeyBoard: return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(4, 4, 1), "123");
            }
            int iLetter = (int)keyBoardButtonType;
            string sLetter = ((char)('A' + iLetter)).ToString();
            switch (keyBoardButtonType)
            {
                case KeyBoardButtonType.A: sLetter = text.Letter_A; break;
                case KeyBoardButtonType.B: sLetter = text.Letter_B; break;
                case KeyBoardButtonType.C: sLetter = text.Letter_C; break;
                case KeyBoardButtonType.D: sLetter = text.Letter_D; break;
                case KeyBoardButtonType.E: sLetter = text.Letter_E; break;
                case KeyBoardButtonType.F: sLetter = text.Letter_F; break;
                case KeyBoardButtonType.G: sLetter = text.Letter_G; break;
                case KeyBoardButtonType.H: sLetter = text.Letter_H; break;
                case KeyBoardButtonType.I: sLetter = text.Letter_I; break;
                case KeyBoardButtonType.J: sLetter = text.Letter_J; break;
                case KeyBoardButtonType.K: sLetter = text.Letter_K; break;
                case KeyBoardButtonType.L: sLetter = text.Letter_L; break;
                case KeyBoardButtonType.M: sLetter = text.Letter_M; break;
                case KeyBoardButtonType.N: sLetter = text.Letter_N; break;
                case KeyBoardButtonType.O: sLetter = text.Letter_O; break;
                case KeyBoardButtonType.P: sLetter = text.Letter_P; break;
                case KeyBoardButtonType.Q: sLetter = text.Letter_Q; break;
                case KeyBoardButtonType.R: sLetter = text.Letter_R; break;
                case KeyBoardButtonType.S: sLetter = text.Letter_S; break;
                case KeyBoardButtonType.T: sLetter = text.Letter_T; break;
                case KeyBoardButtonType.U: sLetter = text.Letter_U; break;
                case KeyBoardButtonType.V: sLetter = text.Letter_V; break;
                case KeyBoardButtonType.W: sLetter = text.Letter_W; break;
                case KeyBoardButtonType.X: sLetter = text.Letter_X; break;
                case KeyBoardButtonType.Y: sLetter = text.Letter_Y; break;
                case KeyBoardButtonType.Z: sLetter = text.Letter_Z; break;
            }
            return KeyBoardKey(zalriViaFormIncoming, KeyBoardRectangle(iLetter % 8, iLetter / 8, 1), sLetter);
        }

        /// <summary>
        /// The key that switches between capital and small letters; it stays down while capitals
        /// are chosen. With the national letters the fourth row is full, so it goes to the fifth.
        /// </summary>
        public MenuPictureBoxButton KeyboardButton(Form zalriViaFormIncoming, bool bLanguageWithÆØÅ)
        {
            TorlaLin.DrawingClasses.GraphicClasses.GraphicParameters gp = mainMenuForm.graphicParameters;
            Rectangle rectangle = bLanguageWithÆØÅ ? KeyBoardRectangle(0, 4, 1) : KeyBoardRectangle(3, 3, 1);
            MenuPictureBoxButton button = new MenuPictureBoxButton(mainMenuForm, rectangle, gp.KeyBoardButtonBackColor, gp.KeyBoardButtonBackColorSelected,
                "Aa", FontClass.Font_Regular_16f, gp.KeyBoardButtonForeColor);
            button.Anchor = gp.KeyBoardButtonAnchorStylesGet;
            AddToForm(zalriViaFormIncoming, button);
            return button;
        }

        /// <summary>
        /// The keyboard's number page: digits and signs eight a row, space and backspace where the
        /// letter page has them.
        /// </summary>
        private PictureBoxButton KeyBoardGridButton(Form form, CalculatorButtonType calculatorButtonType)
        {
            TorlaLin.Text.AllTextStrings text = mainMenuForm.allTextStrings;
            switch (calculatorButtonType)
            {
                case CalculatorButtonType.KeyBoardSpace: return KeyBoardKey(form, KeyBoardRectangle(1, 4, 3), "");
                case CalculatorButtonType.KeyBoardBackSpace: return KeyBoardKey(form, KeyBoardRectangle(5, 3, 3), "<");
            }
            string[] sKeys =
            {
                text.Digit_One, text.Digit_Two, text.Digit_Three, text.Digit_Four, text.Digit_Five, text.Digit_Six, text.Digit_Seven, text.Digit_Eight,
                text.Digit_Nine, text.Digit_Zero, "+", "-", ".", "=", "/", "*",
                "!", "@", "_", ":", ","
            };
            CalculatorButtonType[] types =
            {
                CalculatorButtonType.KeyBoardOne, CalculatorButtonType.KeyBoardTwo, CalculatorButtonType.KeyBoardThree, CalculatorButtonType.KeyBoardFour,
                CalculatorButtonType.KeyBoardFive, CalculatorButtonType.KeyBoardSix, CalculatorButtonType.KeyBoardSeven, CalculatorButtonType.KeyBoardEight,
                CalculatorButtonType.KeyBoardNine, CalculatorButtonType.KeyBoardZero, CalculatorButtonType.PlussButtonPassword, CalculatorButtonType.LineButtonPassword,
                CalculatorButtonType.DotButtonPassword, CalculatorButtonType.EqualsButtonPassword, CalculatorButtonType.CrosssignButtonPassword, CalculatorButtonType.StarButtonPassword,
                CalculatorButtonType.ExclamationMarkButtonPassword, CalculatorButtonType.AtButton, CalculatorButtonType.UnderscorePassword, CalculatorButtonType.DeleteButtonPassword,
                CalculatorButtonType.CommaButtonPassword
            };
            int iIndex = System.Array.IndexOf(types, calculatorButtonType);
            return KeyBoardKey(form, KeyBoardRectangle(iIndex % 8, iIndex / 8, 1), sKeys[iIndex]);
        }
        #endregion Keyboard keys
    }
}
