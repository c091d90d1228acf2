/*
 * Lets the user edit the GPS position system's maximum acceptable heading quality with an
 * on-screen calculator. The constructor stores the main menu, the value type and the selected
 * index, then builds the form. The value type decides which calculator is used, and the calculator
 * is prefilled with the current value to three decimals. Save rejects a zero entry with a message
 * form; otherwise it writes the number into the position system struct and stores it. Save and
 * Back both leave through GoToRightWindow, which opens a new EnterPositionSystemForm for the same
 * index and disposes this form.
 */
using System;
using System.Reflection;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu
{
    internal class EnterDeegreCalculalorForm : ZalriViaForm
    {
        /// <summary>
        /// Chooses only the calculator type. HeadingQualityHrpGGA gets the regular angle calculator
        /// and HeadingQualityORP gets the arc-second plus/minus one; both edit
        /// fMaxAcceptable_HeadingQualSec.
        /// </summary>
        [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
        internal enum TypeOfValue
        {
            HeadingQualityHrpGGA,
            HeadingQualityORP
        }

        private TypeOfValue typeofValue;
        private Calculator calculator;
        /// <summary>
        /// Handed back to EnterPositionSystemForm, so the same entry is shown again after leaving.
        /// </summary>
        private int iSelectedIndex;
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private System.ComponentModel.IContainer components = null;

        internal EnterDeegreCalculalorForm(MainMenuForm mainMenuFormIncoming, TypeOfValue typeOfValueIncoming, int iSelectedIndexIncoming)
            : base() //  Required for Windows Form Designer support
        {
            InitializeComponent();
            iSelectedIndex = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming;
            typeofValue = typeOfValueIncoming;
            // Runs after all three fields are set, because the switch reads typeofValue and the
            // buttons need mainMenuForm.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Add buttons and Text... to this form.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            switch (typeofValue)
            {
                case TypeOfValue.HeadingQualityHrpGGA:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(this);
                    // Shows the stored value as text with three decimals, so the user starts from
                    // the current setting.
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString(), 3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_HeadingQuality, Graphics_ZalriViaForm);
                    break;
                case TypeOfValue.HeadingQualityORP:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString(), 3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_HeadingQuality, Graphics_ZalriViaForm);
                    break;
            }

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);
        }

        private void SaveButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabled before anything else. On the zero path it stays disabled while the message
            // form, which receives this form, is shown.
            Enabled = false;
            // An entry of 0 takes the else branch: nothing is stored and the user stays on this
            // form.
            if ((calculator.EnteredNumberIsZero == false))
            {
                switch (typeofValue)
                {
                    case TypeOfValue.HeadingQualityHrpGGA:
                    case TypeOfValue.HeadingQualityORP:
                        // Convert.ToSingle parses the calculator text using the current culture's
                        // number format.
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec = Convert.ToSingle(calculator.Text);
                        // The edited struct is stored at once, so Back afterwards does not undo
                        // the change.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        break;
                }
                // Reached only after a non-zero value has been stored.
                GoToRightWindow();
            }
            else
            {
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
            }
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            GoToRightWindow();
        }

        private void GoToRightWindow()
        {
            // A fresh EnterPositionSystemForm is built on every exit instead of reusing an earlier
            // instance.
            var changeLevelsMainMenuForm = new ZalriVia.MainMenu.Settings.Hardware.GPS.EnterPositionSystemForm(mainMenuForm, iSelectedIndex);
            // Any exception while showing or activating the new form is swallowed, so
            // DisposeAndClose below still runs.
            try
            {
                changeLevelsMainMenuForm.Visible = true;
                changeLevelsMainMenuForm.Activate();
            }
            catch
            {
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Dispose and close.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Disposes both buttons and the calculator before CloseAndDispose closes the form
            // itself.
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }         
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
