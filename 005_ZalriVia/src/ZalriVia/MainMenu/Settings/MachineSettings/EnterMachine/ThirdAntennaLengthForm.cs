/*
 * Edits one GNSS antenna value, for the main or the auxiliary antenna, with an on-screen
 * calculator and an illustration that depends on the machine type. The constructor used is
 * recorded in ClassCreatedBy. That value decides whether Back and Save return to EnterMachineForm
 * with the machine name and index, or to DiggingWarningsForm. AddControlsAndCreateObjects picks
 * the picture and calculator for the current mode, loads the stored value, builds the buttons and
 * draws the form; the plus and minus buttons swap the picture and redraw. Save stores the
 * calculator text directly when its magnitude is at most 9, and otherwise hands off to
 * ValueCorrectYesNoForm.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;

namespace ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine
{
    #region class ThirdAntennaLengthForm
    /// <summary>
    /// Summary description for ThirdAntennaLengthForm.
    /// </summary>
    internal class ThirdAntennaLengthForm : ZalriViaForm
    {

        #region declarations

        private System.ComponentModel.IContainer components;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Records which constructor built the form; Back and Save read it to choose the window to
        /// open next.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_GPSLengthsForm = 0,
            Constructor5_DigWarnFormSingleValue = 1,
        };
        private enumClassCreatedBy ClassCreatedBy;
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Illustration drawn beside the calculator; chosen during setup, replaced by the plus and
        /// minus handlers and disposed in DisposeAndClose.
        /// </summary>
        Bitmap MessageBitmap;
        /// <summary>
        /// Machine list index handed back to EnterMachineForm on the Constructor1 route.
        /// </summary>
        private int iSelectedIndexToSend;
        
        private string sNameOfSelectedMachine;
        /// <summary>
        /// true selects the main antenna and false the auxiliary one, for reading, storing and the
        /// label text.
        /// </summary>
        private bool bFirstAntennaValue;
        #endregion

        #region Scratch

        /// <summary>
        /// Releases designer components only; the form's own controls and bitmap are released in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructors
        /// <summary>
        /// Route back to EnterMachineForm: keeps the machine name and list index so that form can
        /// be reopened with them.
        /// </summary>
        internal ThirdAntennaLengthForm(MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming, int iSelectedIndexIncoming, bool bFirstAntennaValueIncoming)
        {
            this.InitializeComponent();
            this.sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;
            ClassCreatedBy = enumClassCreatedBy.Constructor1_GPSLengthsForm;
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexToSend = iSelectedIndexIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Route back to DiggingWarningsForm: the machine name and index keep their default values,
        /// which only the EnterMachineForm branches would read.
        /// </summary>
        internal ThirdAntennaLengthForm(MainMenuForm mainMenuFormIncoming, string sDummy, bool bFirstAntennaValueIncoming)
        {
            this.InitializeComponent();
            ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;
            this.mainMenuForm = mainMenuFormIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;
            AddControlsAndCreateObjects(); 
            
        }
        #endregion


        #region sub DrawAndAddControls()
        internal override void AddControlsAndCreateObjects()
        {


            try
            {
                // Wheel loaders and roof-mounted dosers share the wheel-loader positive-pitch
                // picture. Blade and back-tool dosers use the DZ picture, dredgers their own, and
                // every other mode the general GNSS body picture.
                if(UsefulBoolMethods.IsWheelLoader(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Pitch_WheelLoader();
                }
                
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Pitch_WheelLoader();
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Pitch_WheelLoader();
                }

                else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.DZ_PosAntennaPitch();
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.DZ_PosAntennaPitch();
                }
                else if (UsefulBoolMethods.IsDredger(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.DredgerPosAntennaPitch();
                }
                else
                {
                    MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_Z_530x400();
                }
                // The listed GPS modes get the calculator with plus and minus buttons; every other
                // mode gets a plain Calculator using the configured number of decimals for machine
                // measurements.
                switch (this.mainMenuForm.gpsOrRegularModeEnum)
                {
                    case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                    case GPS_Or_RegularMode.Demo_GPS_Excavator:
                    case GPS_Or_RegularMode.Wheelloader_GPS:
                    case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    case GPS_Or_RegularMode.Dredger_GPS:
                    case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    case GPS_Or_RegularMode.HarvesterGPS:
                    case GPS_Or_RegularMode.HarvesterGPSDemo:
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:

                        calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                        break;
                    default:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        break;
                }
                string sTemp = "";

                if (bFirstAntennaValue)
                {

                    // The current machine name is the key for reading the stored pitch of the
                    // chosen antenna.
                    sTemp = mainMenuForm.ex.ReadPitchMainAntenna(this.mainMenuForm.ex.GetCurrentExcavatorName).ToString();
                }
                else
                {
                    sTemp = mainMenuForm.ex.ReadPitchAuxAntenna(this.mainMenuForm.ex.GetCurrentExcavatorName).ToString();

                }

                // A stored value whose text equals "-10000" leaves the field empty; any other
                // value is shown after passing through ReturnStringWithRightAmountOfDesimals with
                // 3 as the decimal count.
                if (sTemp != (-10000).ToString())
                {
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sTemp, 3);

                }

                else
                {
                    calculator.Text = "";

                }

                // The calculator must already exist here because ButtonSettings reads
                // calculator.Location to place the Next rectangle.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                DrawPicture();
                // From now on, plus and minus presses replace MessageBitmap with the positive or
                // negative pitch picture and redraw.
                calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }

            catch (OutOfMemoryException exc)
            {
                // If an OutOfMemoryException occurs during the above effort to restore the window, provide MsgBox with error message. 
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // The picture box is released before collecting. The whole setup then runs again
                // from the start, so a repeated failure lands in this handler again.
                PictureBox_ZalriViaForm.Dispose();
                // Explicitly call GC.Collect() to collect the garbage
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exc.ToString();
                AddControlsAndCreateObjects(); 
            }
        }

        /// <summary>
        /// Minus press: wheel loaders and roof-mounted dosers get the wheel-loader negative-pitch
        /// picture, dredgers their own negative picture, other modes the general GNSS picture;
        /// DrawPicture then repaints.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.IsWheelLoader(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.Antenna_Neg_Pitch_WheelLoader();
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.Antenna_Neg_Pitch_WheelLoader();
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.Antenna_Neg_Pitch_WheelLoader();
            }
            else if (UsefulBoolMethods.IsDredger(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.DredgerNegAntennaPitch();
            }
           
            else
            {
                MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_Z_530x400();
            }
            DrawPicture();
        }

        /// <summary>
        /// Plus press mirrors the minus handler with the positive-pitch pictures.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {

            if (UsefulBoolMethods.IsWheelLoader(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Pitch_WheelLoader();
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Pitch_WheelLoader();
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Pitch_WheelLoader();
            }


            else if (UsefulBoolMethods.IsDredger(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                MessageBitmap = CalriLio.PNGImageNamed.DredgerPosAntennaPitch();
            }
            
            else
            {
                MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_Z_530x400();
            }
            DrawPicture();
        }
        /// <summary>
        /// Releases the bitmap, picture box, buttons and calculator, removes the button handlers,
        /// then passes the form to CloseAndDispose. Each step is skipped for a null field, for
        /// example buttons never created because setup stopped early.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        /// <summary>
        /// Draws the mode tracking text at the form's corner offsets, then the instruction line in
        /// a screen-scaled rectangle sized for a label next to the calculator.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            string sTemp = "";

            // Main or Aux is placed between the antenna and length strings, so the label shows
            // which antenna is being edited.
            if (bFirstAntennaValue)
            {
                sTemp = this.mainMenuForm.allTextStrings.GPS_Antenna + " Main " + this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
            }
            else
            {
                sTemp = this.mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;

            }

            this.Graphics_ZalriViaForm.DrawString(sTemp, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Back, Save and Details buttons come from the shared button factory and are wired to this
        /// form's handlers.
        /// </summary>
        private void ButtonSettings()
        {
            System.Drawing.Rectangle DetailsButtonRectangle = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // Next is placed left of the calculator by the select-button width plus its gap; Back
            // sits 140 pixels further left at the same height.
            Rectangle NextButtonRectangle = new Rectangle(calculator.Location.X - this.mainMenuForm.graphicParameters.SelectButtonWidth - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator, this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.SelectButtonHeight - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle BackButtonRectangle = new Rectangle(NextButtonRectangle.X - 140, NextButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
        }

        #endregion

        #region sub NextButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Disabling the form first keeps repeated presses from opening more windows.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Constructor1 returns to EnterMachineForm with the kept name and index. The
            // Constructor5 route builds a new DiggingWarningsForm from a fresh settings check.
            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_GPSLengthsForm)
            {
                EnterMachineForm frmChooseTypeOfMachine = new EnterMachineForm(mainMenuForm, this.sNameOfSelectedMachine, this.iSelectedIndexToSend, false);
                frmChooseTypeOfMachine.Visible = true;
                frmChooseTypeOfMachine.Activate();


                DisposeAndClose();
            }
            else if (ClassCreatedBy == enumClassCreatedBy.Constructor5_DigWarnFormSingleValue)
            {
                ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm frmDigWarn = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                // Any exception from showing the warnings form is swallowed, so this form is still
                // closed afterwards.
                try
                {
                    frmDigWarn.Visible = true;
                    frmDigWarn.Activate();
                }
                catch
                {
                }
                this.DisposeAndClose();
            }


        }
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Text that fails to convert is replaced with "0", so the range check below always has
            // a number; that 0 passes the check and is stored.
            try
            {
                ZalriVia_ConvertClass.ToSingle(calculator.Text.ToString());
            }


            catch
            {
                calculator.Text = "0";
            }
            // Magnitudes above 9 need confirmation: for example 12.5 or -10 open
            // ValueCorrectYesNoForm, while 9 or -3.2 are stored at once.
            if (Math.Abs(ZalriVia_ConvertClass.ToSingle(calculator.Text.ToString())) > 9)
            {
                // The next window for the current route is built hidden and handed, together with
                // this form, to ValueCorrectYesNoForm; nothing is stored on this path.
                ZalriViaForm frmDialog = new ZalriViaForm();

                switch (ClassCreatedBy)
                {

                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        frmDialog = new EnterMachineForm(mainMenuForm, this.sNameOfSelectedMachine, this.iSelectedIndexToSend, false);
                        break;
                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        frmDialog = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        break;
                }


                try
                {
                    frmDialog.Visible = false;
                }
                catch
                {
                }
                ValueCorrectYesNoForm ValueCorrect = new ValueCorrectYesNoForm(this, frmDialog, true, mainMenuForm);
                ValueCorrect.Visible = true;
                ValueCorrect.Activate();

            }
            else
            {
                // In range: the value is stored first, then the same routing as Back is followed.
                StoreValuesToBeStored();
                if (ClassCreatedBy == enumClassCreatedBy.Constructor1_GPSLengthsForm)
                {
                    EnterMachineForm frmChooseTypeOfMachine = new EnterMachineForm(mainMenuForm, this.sNameOfSelectedMachine, this.iSelectedIndexToSend, false);
                    frmChooseTypeOfMachine.Visible = true;
                    frmChooseTypeOfMachine.Activate();


                    DisposeAndClose();
                }

                else if (ClassCreatedBy == enumClassCreatedBy.Constructor5_DigWarnFormSingleValue)
                {
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm frmDigWarn = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

                    try
                    {
                        frmDigWarn.Visible = true;
                        frmDigWarn.Activate();
                    }
                    catch
                    {
                    }
                    DisposeAndClose();
                }
            }

        }
        /// <summary>
        /// Writes the calculator text for the current machine through the main or auxiliary antenna
        /// writer chosen by bFirstAntennaValue.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            if (bFirstAntennaValue)
            {
                mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

            }
            else
            {
                mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

            }

        }
        #endregion

       



        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Repaints everything in order: background first, labels over it, then MessageBitmap in
        /// the layout for the calculator type. Finally it refreshes the picture box so the new
        /// drawing shows.
        /// </summary>
        private void DrawPicture()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            LabelSettings();
            // The listed GPS modes use the plus/minus picture layout; all others use the plain
            // calculator layout.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                case GPS_Or_RegularMode.Demo_GPS_Excavator:
                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:



                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, this.Graphics_ZalriViaForm);
                    break;
                default:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, this.Graphics_ZalriViaForm);
                    break;
            }
            PictureBox_ZalriViaForm.Refresh();

        }
    
    }

    #endregion
}
