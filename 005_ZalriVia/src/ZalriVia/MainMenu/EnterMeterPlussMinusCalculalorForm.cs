/*
 * Lets the user edit one numeric setting on an on-screen calculator and then returns to the
 * position-system screen. The constructor stores the calling menu form, the kind of value and an
 * index. It then builds the calculator, the prompt text and the Back and Save buttons. The kind of
 * value decides which calculator is made, which current value it starts with and where Save
 * writes. Save stores the entered number either through the height setter or into the shared
 * position-system struct, which is then stored again. Save after a store, and Back, open a new
 * EnterPositionSystemForm with the stored index and close this form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.PanelGraphicsClasses;
using ZalriVia.GraphicClasses.UsefulClasses;
using ZalriVia.GraphicClasses.UsefulClasses.ColorFading;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using IxraVoCE;


namespace ZalriVia.MainMenu
{
    internal class EnterMeterPlussMinusCalculalorForm : ZalriViaForm
    {


        /// <summary>
        /// Names the setting being edited; every member has a case in both switch statements below.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TypeOfValue 
        {
            HeightDataGrid,
            PositionQuality,
            DopValue,
            HeadingQuality
        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set once in the constructor and read by both AddControlsAndCreateObjects and
        /// SaveButton_Pressed, so the two switches must stay in step.
        /// </summary>
        EnterMeterPlussMinusCalculalorForm.TypeOfValue typeofValue;

        Calculator calculator;

        /// <summary>
        /// Not used by this form itself; it is handed unchanged to the EnterPositionSystemForm that
        /// GoToRightWindow opens.
        /// </summary>
        int iSelectedIndex;

        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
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

        /// <summary>
        /// All three fields must be assigned before AddControlsAndCreateObjects runs, because that
        /// method reads mainMenuForm and typeofValue.
        /// </summary>
        internal EnterMeterPlussMinusCalculalorForm(MainMenuForm mainMenuFormIncoming, EnterMeterPlussMinusCalculalorForm.TypeOfValue typeOfValueIncoming, int iSelectedIndexIncoming)
        {
            InitializeComponent();

            iSelectedIndex = iSelectedIndexIncoming;

            mainMenuForm = mainMenuFormIncoming;

            typeofValue = typeOfValueIncoming;

            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            // Window settings are applied before anything is drawn on Graphics_ZalriViaForm.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            
            // Only HeightDataGrid gets the plus/minus calculator; the three GPS limits use the
            // regular meter calculator. Each case preloads the current stored value, passed
            // through ReturnStringWithRightAmountOfDesimals with 3, and draws its own prompt.
            switch(typeofValue)
            {
                case EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeightDataGrid:
                    calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightDataGrid().ToString(), 3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height, Graphics_ZalriViaForm);
                    break;
                case EnterMeterPlussMinusCalculalorForm.TypeOfValue.PositionQuality:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality.ToString(),3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_PositionQuality, Graphics_ZalriViaForm);
                    break;
                case EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString(),3);
                    // The DOP prompt text is chosen from the position system's nmea_Type instead
                    // of a fixed string.
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type, mainMenuForm), Graphics_ZalriViaForm);
                    break;
                case EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString(),3);
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_HeadingQuality, Graphics_ZalriViaForm);
                    break;
            }
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Back discards the entry and goes straight to GoToRightWindow.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
        }

        void SaveButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so it takes no more input while the value is stored or
            // while the message form is shown.
            this.Enabled = false;
            // A zero entry counts as invalid: nothing is written, a message form is opened and
            // this form stays open.
            if (!calculator.EnteredNumberIsZero)
            {
                switch (typeofValue)
                {
                    case EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeightDataGrid:
                        // If the text cannot be converted to a float, the height is written as 0
                        // instead.
                        try
                        {
                            mainMenuForm.ex.WriteHeightDataGrid((Convert.ToSingle(calculator.Text)));
                        }
                        catch 
                        {
                            mainMenuForm.ex.WriteHeightDataGrid(Convert.ToSingle(0));
                        }
                        break;
                    case EnterMeterPlussMinusCalculalorForm.TypeOfValue.PositionQuality:
                        // Each GPS case updates one field of the shared struct and then passes the
                        // whole struct to CreateNewPositionSystemOrStoreExisting with false.
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality = (Convert.ToSingle(calculator.Text));
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct,mainMenuForm,false);
                        break;
                    case EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue:
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP = (Convert.ToSingle(calculator.Text));
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct,mainMenuForm,false);
                        break;
                    case EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality:
                        mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec = (Convert.ToSingle(calculator.Text));
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct,mainMenuForm,false);
                        break;
                }
                
                // Navigation happens only after a value has been stored.
                GoToRightWindow();
            }
            else
            {
                // This form is passed as the first argument to the message form, with the two
                // halves of the not-valid text.
                TellThingsHaveBeenChosenForm tellsIfSavedForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellsIfSavedForm.Visible = true;
                tellsIfSavedForm.Activate();
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
        }

        private void GoToRightWindow()
        {
            // A fresh EnterPositionSystemForm is built on every call and receives the index this
            // form was opened with.
            EnterPositionSystemForm enterPositionSystemForm = new EnterPositionSystemForm(mainMenuForm, iSelectedIndex);
            // Errors while showing the new form are swallowed, so DisposeAndClose still runs.
            try
            {
                enterPositionSystemForm.Visible = true;
                enterPositionSystemForm.Activate();
            }
            catch { }

            DisposeAndClose();
        }
        
        /// <summary>
        /// Each owned object is null-checked before disposal. The form itself is closed last
        /// through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if(calculator != null)
            {
                calculator.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
