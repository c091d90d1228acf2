/*
 * Lets the user edit the heading-quality limit of the current position system on an on-screen
 * calculator, then store it. The constructor records the main menu form, which of two value kinds
 * is being edited and a selected index, then builds the keypad, caption and buttons. Both value
 * kinds read and write the same fMaxAcceptable_HeadingQualSec field of
 * mainMenuForm.gpsInformation.positionSystemStruct, and they differ only in which calculator
 * layout is requested. Save writes the number back and persists the struct, while Back writes
 * nothing. Both then open EnterPositionSystemForm with the same selected index and dispose this
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Calculators
{
    public class EnterDeegreCalculalorForm : ZalriViaForm
    {
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfValue
        {
            HeadingQualityHrpGGA,
            HeadingQualityORP
        }

        /// <summary>
        /// Set by the caller; decides which calculator layout is built and which branch Save takes.
        /// </summary>
        TypeOfValue typeofValue;

        /// <summary>
        /// Not used for editing; it is only handed on to EnterPositionSystemForm when leaving, so
        /// that form gets the same index back.
        /// </summary>
        int iSelectedIndex;

        Calculator calculator;

        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;

        System.ComponentModel.IContainer components;

        public EnterDeegreCalculalorForm(MainMenuForm mainMenuFormIncoming
            , TypeOfValue typeOfValueIncoming
            , int iSelectedIndexIncoming)
            : base()
        {
            InitializeComponent();
            iSelectedIndex = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming;
            typeofValue = typeOfValueIncoming;

            // Runs last because it reads mainMenuForm and typeofValue, which must already be
            // assigned.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            switch (typeofValue)
            {
                case TypeOfValue.HeadingQualityHrpGGA:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(this);
                    // The keypad starts with the stored limit, passed through
                    // ReturnStringWithRightAmountOfDesimals with 3 as its second argument.
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals
                        (mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString(), 3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText
                        (mainMenuForm.allTextStrings.GPS_HeadingQuality, Graphics_ZalriViaForm);
                    break;
                case TypeOfValue.HeadingQualityORP:
                    // Same field and caption as the HrpGGA case; only the calculator layout
                    // requested from calculatorMet differs.
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals
                        (mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString(), 3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText
                        (mainMenuForm.allTextStrings.GPS_HeadingQuality, Graphics_ZalriViaForm);
                    break;

            }


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this
                , ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
        }

        void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, ahead of both the save path and the zero-value message.
            this.Enabled = false; 
            
            // A zero entry is refused: nothing is written and a two-part message form is shown
            // instead of leaving this form.
            if (!calculator.EnteredNumberIsZero)
            {
                switch (typeofValue)
                {
                    case TypeOfValue.HeadingQualityHrpGGA:
                    case TypeOfValue.HeadingQualityORP:
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec = Convert.ToSingle(calculator.Text);
                        // Setting the field changes only the in-memory struct; this call stores
                        // the updated struct, with false as its last argument.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        break;
                }
                GoToRightWindow();
            }
            else
            {
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm
                    , mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart
                    , mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
        }

        private void GoToRightWindow()
        {
            // Every value kind falls to default, so each exit returns to EnterPositionSystemForm.
            switch (typeofValue)
            {
                default:
                    EnterPositionSystemForm enterPositionSystemForm = new EnterPositionSystemForm(mainMenuForm, iSelectedIndex);
                    // Any exception while showing the next form is swallowed, so DisposeAndClose
                    // below still runs.
                    try
                    {

                        enterPositionSystemForm.Visible = true;
                        enterPositionSystemForm.Activate();
                    }
                    catch
                    {
                    }
                    break;
            }

            // Called after the next form is shown, so this form is closed only once its
            // replacement has been created.
            DisposeAndClose();
        }


        /// <summary>
        /// Disposes the buttons and keypad created in AddControlsAndCreateObjects, each only if it
        /// was created, then closes and disposes the form itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (SaveButton != null)
                SaveButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (calculator != null)
                calculator.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit dispose, and only if it was ever
            // assigned.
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
