using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MinoNix;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Mode;
using ZalriVia;

namespace TorlaLin.Forms.Calculators
{
    public class WriteIPAndPortsForm : ZalriViaForm
    {


        #region Variablar
        enum enumTypeOfOperatingSystem { Win32NT, WinCE, NotSupportedOS }
        enum TextPanelMode{InFocus,NotInFocus};
        private string sText;
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfSetting { Port, IP }
        private Graphics TextGraphics;
        private Bitmap TextBitmap;
        private PictureBoxButton NextButton;
        
        private bool bConverted;
        private Brush TextBrush;
        private Color TextBackGroundColor;
        private PictureBox TextPictureBox;
        private int iCalculatorTextBoxDistanceFromPanelSide;
        private enumTypeOfOperatingSystem TypeOfOperatingSystem;
        private Font TextFont;
        private Brush ChosenTextBrush;
        private Brush TextDisplayedNotWrittenBrush;
        private Brush ChosenBackGroundBrush;
        private PictureBoxButton  OneButton;
        private PictureBoxButton TwoButton;
        private PictureBoxButton ThreeButton;
        private PictureBoxButton FourButton;
        private PictureBoxButton FiveButton;
        private PictureBoxButton SixButton;
        private PictureBoxButton SevenButton;
        private PictureBoxButton EightButton;
        private PictureBoxButton NineButton;
        private PictureBoxButton ZeroButton;
        private PictureBoxButton CommaButton;
        private PictureBoxButton BackSpaceButton;
        private PictureBoxButton BackButton;
        private TextPanelMode textPanelModeEnum;
        private System.ComponentModel.IContainer components = null;
        TypeOfSetting typeOfSetting;
        
        #endregion


        #region Konstruktør
        public WriteIPAndPortsForm(MainMenuForm mainMenuFormIncoming,String sIncoming ,TypeOfSetting typeOfSettingIncoming)
        {
            InitializeComponent();
            typeOfSetting = typeOfSettingIncoming;

            mainMenuForm = mainMenuFormIncoming;
			
			iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;
			
			TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);
            ButtonSettings();
            Size DistanceValueKeyParameters = new System.Drawing.Size((int)(640 - mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide), mainMenuForm.graphicParameters.CalculatorTextBoxHeight);
            TextBitmap= new Bitmap((int)DistanceValueKeyParameters.Width, (int)DistanceValueKeyParameters.Height);
            TextGraphics = Graphics.FromImage(TextBitmap);

            TextPictureBox = new PictureBox();
            this.Controls.Add(TextPictureBox);

            TextPictureBox.Size = TextBitmap.Size;

            TextPictureBox.Location = new Point(10,mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+mainMenuForm.graphicParameters.FormTrackingLabelHeight+mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);
          
            TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);

            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            

            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));

            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            this.Graphics_ZalriViaForm.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f),new SolidBrush(TextBackGroundColor),SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 100, 300, 500)));


            this.BringToFront();
            this.TextPictureBox.BringToFront();
            this.CalculatorText = "";
            if (sText.Length == 0)
            {
                SetRightTextWhenNone();
            }
            ZalriVia.MainMenu.Settings.Mode.sZaltetroSettingsStruct mste = mainMenuForm.ex.ReadZaltetroStruct();

            switch (typeOfSetting)
            {

                case TypeOfSetting.Port:
                    CalculatorText = mste.sPort;
                    break;
                case TypeOfSetting.IP:
                    CalculatorText = mste.sIpAdress;
                    break;

            }
            textPanelModeEnum = TextPanelMode.InFocus;


            if (typeOfSetting == TypeOfSetting.Port)
            {
                CommaButton.Visible = false;
            }
        }
        #endregion


        private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnum = TextPanelMode.InFocus;
                    break;
            }
            DrawTextLabel();
        }


        #region egenskaper
        public String CalculatorText
        {
            set
            {
                sText = value;
                DrawTextLabel();
            }
            get
            {
                return sText;
            }
        }

        #endregion


        #region Metoder
        private void DrawTextLabel()
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, (int)TextBitmap.Width - 10, (int)TextBitmap.Height - 10);
                    TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    if (bConverted == true)
                    {
                        TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    }
                    TextPictureBox.Image = (Image)TextBitmap;
                    break;
                case TextPanelMode.NotInFocus:
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                    if (bConverted == true)
                    {
                        TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                    }
                    else
                    {
                        TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                    }
                    TextPictureBox.Image = (Image)TextBitmap;


                    break;
            }
        }


        private void SetRightTextWhenNone()
        {
            sText = "";
        }



        private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
        {
            switch (System.Environment.OSVersion.Platform)
            {
                case System.PlatformID.WinCE:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE;
                    break;
                case System.PlatformID.Win32NT:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT;
                    break;
                case System.PlatformID.Win32S:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
                case System.PlatformID.Win32Windows:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
                default:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
            }
            return TypeOfOperatingSystem;
        }


        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);

            NextButton.Pressed += new EventHandler(NextButton_Pressed);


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

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);
        }


        private bool OKToGoToCalc()
        {
            Boolean bResult = false;

            if (CalculatorText.Length > 0)
            {
                try
                {
                    float fResult = Convert.ToSingle(CalculatorText);
                    bResult = true;
                }
                catch
                {
                    TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                    tellThingsHaveBeenChosenForm.Visible = true;
                    /// Hackigt
                    tellThingsHaveBeenChosenForm.Activate();
                    bResult = false;
                }
            }
            else
            {
                TellNumberNotValid();
                return false;
            }
            return bResult;
        }
        private void TellNumberNotValid()
        {
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
            tellThingsHaveBeenChosenForm.Visible = true;
            /// Hackigt
            tellThingsHaveBeenChosenForm.Activate();
        }


        #endregion
        #region Eventmetoder

    

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            sZaltetroSettingsStruct mste = mainMenuForm.ex.ReadZaltetroStruct();

            switch (typeOfSetting)
            {

                case TypeOfSetting.Port:
                    mste.sPort = CalculatorText;
                    break;
                case TypeOfSetting.IP:
                    mste.sIpAdress = CalculatorText;
                    break;

            }


            mainMenuForm.ex.StoreZaltetroStruct(mste);

            this.Enabled = false;
            ZaltetroSettingsForm zaltetroSettingsForm = new ZaltetroSettingsForm(mainMenuForm, 0, 0);
            zaltetroSettingsForm.Visible = true;
            zaltetroSettingsForm.Activate();


            DisposeAndClose();

        }

        private void CommaButton_Pressed(object sender, EventArgs e)
        {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = ".";
                        break;
                    case TextPanelMode.NotInFocus:
                        if ( (CommaOrDotInText(CalculatorText) == false) || ((PlussMinusInTextBox() == true) && (CommainLastPart() == false)))
                        {
                            CalculatorText += ".";
                        }
                        break;
                }
        }



        private Boolean CommainLastPart()
        {
            Boolean bResult = false;
            if (PlussMinusInTextBox() == true)
            {
                char[] SplitChar = { ':', '-' };
                string[] CalculatorTextParts = CalculatorText.Split(SplitChar);
                if (CalculatorTextParts.Length > 1)
                {
                    if (CommaOrDotInText(CalculatorTextParts[1]) == true)
                    {
                        bResult = true;
                    }
                }
                return bResult;
            }
            else
            {
                return (bResult);
            }
        }



        public Boolean CommaOrDotInText(String sIncoming)
        {
            Boolean bResult = false;
            return bResult;
        }



        public Boolean PlussMinusInTextBox()
        {
            Boolean bResult = false;
            System.Char[] charsToCheck = CalculatorText.ToCharArray();
            for (Int32 i = 0; i < charsToCheck.Length; i++)
            {
                if ((charsToCheck[i] == ':') || (charsToCheck[i] == '-'))
                {
                    bResult = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
            {
                bResult = true;
            }
            return bResult;
        }


        public Boolean DivideInTextBox()
        {
            Boolean bResult = false;
            foreach (System.Char charsToCheck in CalculatorText.ToCharArray())
            {
                if (charsToCheck == ':')
                {
                    bResult = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
            {
                bResult = true;
            }
            return bResult;
        }


        public Boolean MinusInTextBox()
        {
            Boolean bResult = false;
            foreach (System.Char charsToCheck in CalculatorText.ToCharArray())
            {
                if (charsToCheck == '-')
                {
                    bResult = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
            {
                bResult = true;
            }
            return bResult;
        }


        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "";
                    break;
                case TextPanelMode.NotInFocus:
                    RemoveSign();
                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ZaltetroSettingsForm zaltetroSettingsForm = new ZaltetroSettingsForm(mainMenuForm, 0, 0);
            zaltetroSettingsForm.Visible = true;
            zaltetroSettingsForm.Activate();
            DisposeAndClose();
        }



        private void DividedButton_Pressed(object sender, EventArgs e)
        {
            if (PlussMinusInTextBox() == false)
            {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = ":";
                        break;
                    case TextPanelMode.NotInFocus:
                        CalculatorText += ":";
                        break;
                }
            }
        }

        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            if (PlussMinusInTextBox() == false)
            {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "-";
                        break;
                    case TextPanelMode.NotInFocus:
                        CalculatorText += "-";
                        break;
                }
            }
        }


        private void EqualsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            float A = 0f;
            float B = 0f;
            if (CalculatorText.Length > 0)
            {
                char[] SplitChar = { ':', '-' };
                string[] CalculatorTextParts = CalculatorText.Split(SplitChar);
                if (CalculatorTextParts.Length > 1)
                {
                    try
                    {
                        A = Convert.ToSingle(CalculatorTextParts[0]);
                        B = Convert.ToSingle(CalculatorTextParts[1]);
                        if (DivideInTextBox() == true)
                        {
                            CalculatorText = Convert.ToString(Math.Round(A + B, 3));
                        }
                        else //Minus
                        {
                            CalculatorText = Convert.ToString(Math.Round(A - B, 3));
                        }
                    }
                    catch { }
                }
            }
            this.Enabled = true;
        }


        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "0";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "0";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "9";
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "8";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "7";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "6";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "5";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "4";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "3";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "2";
                    }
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
                    if (OKToWrite() == true)
                    {
                        CalculatorText += "1";
                    }
                    break;
            }

        }



        private void RatioToPercentButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                if (bConverted == false)
                {
                    bConverted = true;
                    CalculatorText = Convert.ToString(Math.Round((Convert.ToSingle(CalculatorText) / 100f), 3));
                }
            }
            catch
            {
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellThingsHaveBeenChosenForm.Visible = true;
                /// Hackigt
                tellThingsHaveBeenChosenForm.Activate();
            }
        }


        private void DegToPercentButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                CalculatorText = Convert.ToString(Math.Round(100.0 * Math.Tan(Math.PI * Convert.ToDouble(CalculatorText) / 180.0), 2));
            }
            catch
            {
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellThingsHaveBeenChosenForm.Visible = true;
                /// Hackigt
                tellThingsHaveBeenChosenForm.Activate();
            }
        }


        public void RemoveSign()
        {
            if (CalculatorText.Length > 0)
            {
                switch (TypeOfOperatingSystem)
                {
                    case enumTypeOfOperatingSystem.Win32NT:
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ",")
                        {
                            if (CalculatorText.Length >= 2)
                            {
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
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
                        break;
                    case enumTypeOfOperatingSystem.WinCE:
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                        {
                            if (CalculatorText.Length >= 2)
                            {
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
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
                        break;

                }
            }
        }
        #endregion


        public override void DisposeAndClose()
        {
            if (TextGraphics != null) TextGraphics.Dispose();
            if (TextBitmap != null) TextBitmap.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (TextBrush != null) TextBrush.Dispose();
            if (TextPictureBox != null) TextPictureBox.Dispose();
            if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
            if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
            if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();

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

            if (BackButton != null) BackButton.Dispose();

           
            if (PictureBox_ZalriViaForm!= null)PictureBox_ZalriViaForm.Dispose();

            if (TextPictureBox != null) TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (OneButton != null) OneButton.Pressed -= new EventHandler(OneButton_Pressed);
            if (TwoButton != null) TwoButton.Pressed -= new EventHandler(TwoButton_Pressed);
            if (ThreeButton != null) ThreeButton.Pressed -= new EventHandler(ThreeButton_Pressed);
            if (FourButton != null) FourButton.Pressed -= new EventHandler(FourButton_Pressed);
            if (FiveButton != null) FiveButton.Pressed -= new EventHandler(FiveButton_Pressed);
            if (SixButton != null) SixButton.Pressed -= new EventHandler(SixButton_Pressed);
            if (SevenButton != null) SevenButton.Pressed -= new EventHandler(SevenButton_Pressed);
            if (EightButton != null) EightButton.Pressed -= new EventHandler(EightButton_Pressed);
            if (NineButton != null) NineButton.Pressed -= new EventHandler(NineButton_Pressed);
            if (ZeroButton != null) ZeroButton.Pressed -= new EventHandler(ZeroButton_Pressed);
            if (CommaButton != null) CommaButton.Pressed -= new EventHandler(CommaButton_Pressed);
            if (BackSpaceButton != null) BackSpaceButton.Pressed -= new EventHandler(BackSpaceButton_Pressed);



              if (TextGraphics != null) TextGraphics.Dispose();
            if (TextBitmap != null) TextBitmap.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (TextBrush != null) TextBrush.Dispose();
            if (TextPictureBox != null) TextPictureBox.Dispose();
            if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
            if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
            if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();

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

            if (BackButton != null) BackButton.Dispose();


            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        private Boolean OKToWrite()
        {
                string s = CalculatorText;

                if (s.Length == 0) return true;

                    // First for + or - in calculatorText
                    if (PlussMinusInTextBox() == true)
                    {
                        char[] SplitChar = { ':', '-' };
                        string[] CalculatorTextParts = CalculatorText.Split(SplitChar);
                        if (CalculatorTextParts.Length != 0)
                        {
                            s = CalculatorTextParts[1];
                        }
                    }

                // if the right part hasn't got a comma or dot, then it is ok all through
                if (CommaOrDotInText(s) == false)
                {
                    return true;
                }
                else
                {
                    char[] SplitChar = { '.', ',' };
                    string[] dimm = s.Split(SplitChar);
                    if (dimm.Length > 1)
                    {
                        if (dimm[dimm.Length - 1].Length < 1)
                        {
                            return true;
                        }
                        else
                        {
                            SplitChar[0] = ':';
                            SplitChar[1] = '-';
                            return false;
                        }
                    }
                    else
                    {
                        if (dimm[0].Length < 2)
                        {
                            return true;
                        }
                    }
                    return false;
                }
        }

  #region Windows Form Designer generated code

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
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
