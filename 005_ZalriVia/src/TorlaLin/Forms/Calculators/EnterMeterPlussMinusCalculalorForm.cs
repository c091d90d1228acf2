/*
 * Edits one of four numeric settings on an on-screen calculator and stores it. The height value is
 * read and written through mainMenuForm.ex, while the position-quality, DOP and heading-quality
 * limits live in mainMenuForm.gpsInformation.positionSystemStruct. The constructor takes the main
 * menu form, the value kind and a selected index, then AddControlsAndCreateObjects builds a keypad
 * pre-filled with the current value, a caption and Back/Save buttons. Save refuses a zero entry;
 * otherwise it writes the value for the chosen kind. Both Save and Back then open
 * EnterPositionSystemForm with the same selected index and dispose this form.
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
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Calculators
{
    public class EnterMeterPlussMinusCalculalorForm : ZalriViaForm
    {
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfValue
        {
            HeightDataGrid,
            PositionQuality,
            DopValue,
            HeadingQuality
        }

        /// <summary>
        /// Set by the caller; selects the keypad layout, the starting value, the caption and where
        /// Save writes the number.
        /// </summary>
        TypeOfValue typeofValue;

        /// <summary>
        /// Not used for editing; it is only handed on to EnterPositionSystemForm when the form is
        /// left.
        /// </summary>
        int iSelectedIndex;

        Calculator calculator;

        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;

        System.ComponentModel.IContainer components;

        public EnterMeterPlussMinusCalculalorForm(MainMenuForm mainMenuFormIncoming
            , TypeOfValue typeOfValueIncoming
            , int iSelectedIndexIncoming) : base()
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

            // Each kind seeds the keypad with its current stored value, passed through
            // ReturnStringWithRightAmountOfDesimals with 3 as its second argument.
            switch (typeofValue)
            {
                case TypeOfValue.HeightDataGrid:
                    // Only the height kind uses the plus/minus meter calculator; the other three
                    // kinds use the regular meter calculator.
                    calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                    // Read from mainMenuForm.ex rather than from the position-system struct, and
                    // written back the same way on Save.
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightDataGrid().ToString(), 3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText
                        (mainMenuForm.allTextStrings.Digging_Height, Graphics_ZalriViaForm);
                    break;

                case TypeOfValue.PositionQuality:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);

                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality.ToString(),3);

                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText
                        (mainMenuForm.allTextStrings.GPS_PositionQuality, Graphics_ZalriViaForm);
                    break;

                case TypeOfValue.DopValue:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString(),3);
                    // The caption comes from GetDopValue, which is given the struct's NmeaFormat,
                    // unlike the fixed text captions of the other kinds.
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText
                        (UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat,mainMenuForm),Graphics_ZalriViaForm);
                    break;
                case TypeOfValue.HeadingQuality:
                    // Edits the same fMaxAcceptable_HeadingQualSec field as the heading kinds of
                    // EnterDeegreCalculalorForm, but on a meter calculator.
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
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
            
            // A zero entry is refused for every kind: nothing is written, and a two-part message
            // form is shown while this form stays open.
            if (!calculator.EnteredNumberIsZero)
            {
                switch (typeofValue)
                {
                    case TypeOfValue.HeightDataGrid:
                        // If calculator.Text does not convert to a float, 0 is written instead, so
                        // Save still completes and the form is left.
                        try
                        {
                            mainMenuForm.ex.WriteHeightDataGrid(Convert.ToSingle(calculator.Text));
                        }
                        catch
                        {
                            mainMenuForm.ex.WriteHeightDataGrid(0);
                        }
                        break;
                    case TypeOfValue.PositionQuality:
                        // Each of the three struct-backed kinds sets its own field and then stores
                        // the whole struct; the height kind is stored through WriteHeightDataGrid
                        // alone.
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality = Convert.ToSingle(calculator.Text);
                        // The field assignment above changes only memory; this call persists the
                        // updated struct, with false as its last argument.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        break;
                    case TypeOfValue.DopValue:
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP = Convert.ToSingle(calculator.Text);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        break;

                    case TypeOfValue.HeadingQuality:
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec = Convert.ToSingle(calculator.Text);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        break;
                }
                // Reached only after a nonzero entry, whichever kind was saved.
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
            // Every value kind falls to default, so each exit returns to EnterPositionSystemForm
            // with the stored selected index.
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
        /// Besides the buttons and keypad, this dialog also disposes PictureBox_ZalriViaForm before
        /// it is closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Each object is disposed only if it was created, so a form that failed partway
            // through setup can still be closed.
            if (SaveButton != null)
                SaveButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (calculator != null)
                calculator.Dispose();
              if (PictureBox_ZalriViaForm != null)
                  PictureBox_ZalriViaForm.Dispose();
            // Closing and disposing the form itself comes last, after the controls it owns have
            // been released.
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
