/*
 * Shows a calculator for one sideways antenna offset of the current machine, for either the main
 * antenna or the auxiliary one, beside a picture that follows the sign of the entered value.
 * AddControlsAndCreateObjects builds the calculator, buttons, labels and picture, then loads the
 * stored value through ReadRollLengthMainAntenna or ReadRollAuxAntenna. Every calculator text
 * change redraws the picture through DrawPicture. Next stores the text through
 * WriteBoomOff_XLength_Antenna1 or _Antenna2, but values larger than 9 in size go to
 * ValueCorrectYesNoForm instead. The constructor used decides whether Back and Next return to
 * EnterMachineForm or to DiggingWarningsForm.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.ExcavatorListBox;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using OpenNETCF.Drawing;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;


namespace ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine
{
	/// <summary>
	/// Lets the user enter the sideways offset of the main or auxiliary GPS antenna.
	/// </summary>
	class FirstAntennaLengthForm : ZalriViaForm
    {
        /// <summary>
        /// Records which constructor built the form. BackButton_Pressed and NextButton_Pressed
        /// switch on it to choose the form to return to.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_GPSLengthsForm,
            Constructor5_DigWarnFormSingleValue,
        }

        /// <summary>
        /// True edits the main antenna value, false the auxiliary one. It selects the stored value
        /// that is read, the heading text and the write method.
        /// </summary>
        bool bFirstAntennaValue = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton DetailsButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton BackButton;

        private enumClassCreatedBy ClassCreatedBy;

        private Calculator calculator;
        /// <summary>
        /// Picture drawn beside the calculator. DrawPicture disposes the previous bitmap before
        /// loading the next one, and DisposeAndClose releases the last one.
        /// </summary>
        private Bitmap MessageBitmap;

        /// <summary>
        /// Handed back to EnterMachineForm together with sNameOfSelectedMachine. Only the first
        /// constructor sets both, and only its return path reads them.
        /// </summary>
        int iSelectedIndexToSend;
        private string sNameOfSelectedMachine;


        /// <summary>
        /// Clear up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }


		#region Windows Form Designer
        /// <summary>
        /// Designer layout: DPI autoscaling and a 638 by 455 client area. The controls are created
        /// in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewSensorWizard_ArmLaserSensorPositionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.ResumeLayout(false);

        }
		#endregion





        /// <summary>
        /// GPS  settings. iSelectedIndexIncoming is the index value it is called with. It is transferred to the Main Window ListBox maker.
        /// </summary>
        internal FirstAntennaLengthForm(MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming, int iSelectedIndexIncoming, bool bFirstAntennaValueIncoming)
        {
            InitializeComponent();

            sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;
            

            ClassCreatedBy = enumClassCreatedBy.Constructor1_GPSLengthsForm;
            
            this.mainMenuForm = mainMenuFormIncoming;

            iSelectedIndexToSend = iSelectedIndexIncoming;

            bFirstAntennaValue = bFirstAntennaValueIncoming;

            

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used on the digging warnings path. It sets no machine name or list index, because its
        /// Back and Next lead to DiggingWarningsForm, which is built without them.
        /// </summary>
        internal FirstAntennaLengthForm(MainMenuForm mainMenuFormIncoming, string sDummy, bool bFirstAntennaValueIncoming)
        {
            InitializeComponent();

            ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;

            this.mainMenuForm = mainMenuFormIncoming;

            bFirstAntennaValue = bFirstAntennaValueIncoming;

            AddControlsAndCreateObjects();
        }



        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Starting bitmap. DrawPicture, called a few lines below, disposes it and loads
                // the one matching the machine type and sign.
                MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_X_Pluss_RearView_510x412();

                // The calculator is created before ButtonSettings, because that method reads
                // calculator.Location to place the Next button rectangle.
                calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                // Each text change repaints the picture, so the image switches between the
                // positive and negative versions as a minus sign is typed or removed.
                calculator.TextChanged += new Calculator.TextChangedEventHandler(calculator_TextChanged);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                // DrawPicture repaints the background and then draws the labels again, so the
                // labels end up on top of the new background.
                DrawPicture();

                string sNeededText = ""; 
                
                if (bFirstAntennaValue)
                {
                    sNeededText = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
                }
                else
                {
                    sNeededText = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
                }

                // When the stored value reads as -10000, the main antenna field is left empty,
                // while the auxiliary antenna shows "-" with the text panel in NotInFocus mode.
                // Any other value is shown with three decimals.
                if (sNeededText != (-10000).ToString())
                {
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sNeededText, 3);
                }
                else
                {
                    if (bFirstAntennaValue)
                    {
                        calculator.Text = "";
                    }
                    else
                    {
                        calculator.textPanelModeEnum = ZalriVia.GraphicClasses.Calculator.TextPanelMode.NotInFocus;
                        calculator.Text = "-";
                    }
                }
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the picture box is disposed, a full collection is forced
                // and finalizers are waited for. Setup is then retried by calling this method
                // again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                
                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }

        void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawPicture();

           
        }

        /// <summary>
        /// Releases the bitmap, picture box, all three buttons and the calculator, detaches the
        /// button handlers and closes the form through CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
            }

            #region UnReg Events
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            #endregion


            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
            }


            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Labels
        /// <summary>
        /// Draws straight onto the form's graphics: the current-machine mode line near the top,
        /// then a heading naming the antenna as Main or Aux inside a rectangle scaled to the
        /// screen. Anything painted later over the same area hides it, which is why DrawPicture
        /// calls this method after painting the background.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


            string GPS_AntennaStr = "";
            if (bFirstAntennaValue)
            {
                GPS_AntennaStr = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
            }
            else
            {
                GPS_AntennaStr = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
            }

            //Displays current step
            Graphics_ZalriViaForm.DrawString(GPS_AntennaStr,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }
        #endregion


        #region Buttons
        private void ButtonSettings()
        {
            // All three rectangles are derived from graphic parameters. The Next rectangle sits
            // left of the calculator, and the Details rectangle sits 140 pixels left of Next on
            // the same row.
            Rectangle BackButtonRec = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
        this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
        mainMenuForm.graphicParameters.MenuBackButtonWidth,
        mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle NextButtonRec = new Rectangle(this.calculator.Location.X - mainMenuForm.graphicParameters.SelectButtonWidth-mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
            this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
            mainMenuForm.graphicParameters.SelectButtonWidth,
            mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle DetailsButtonRec = new Rectangle(NextButtonRec.X - 140,
            NextButtonRec.Y,
            mainMenuForm.graphicParameters.SelectButtonWidth,
            mainMenuForm.graphicParameters.SelectButtonHeight);

            // Buttons come from the shared button factory; Next is the calculator-style save
            // button. Each Pressed handler is detached again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }

        /// <summary>
        /// Leaves without storing anything. The form is disabled first, so a second press cannot
        /// open a second target form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                    GoToENterMachine();
                    break;

                case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:


                    // The warnings form is built from a fresh
                    // CheckExcavatorSettingsOKBeforeDigging result taken at the moment Back is
                    // pressed.
                    DiggingWarningsForm dwf = new DiggingWarningsForm(this.mainMenuForm, 
                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm),"");

                    // A failure while showing the warnings form is ignored, so this form is still
                    // disposed afterwards.
                    try
                    {
                        dwf.Visible = true;
                        dwf.Activate();
                    }
                    catch { }

                    DisposeAndClose();

                    break;
                
            }
        }

        private void GoToENterMachine()
        {
           
            // Returns to EnterMachineForm with the machine name and list index this form was
            // given, then closes this form.
            EnterMachineForm Entmf = new EnterMachineForm(this.mainMenuForm, this.sNameOfSelectedMachine, iSelectedIndexToSend, false);// Opent the Setting Menu form

            Entmf.Visible = true;
            Entmf.Activate();

            DisposeAndClose();

                       
        }


        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabled at once, so repeated presses cannot store twice or open several forms.
            this.Enabled = false;

            try
            {
                // This call only tests the conversion. Text that ToSingle cannot parse is replaced
                // with "0", and "0" is then what gets checked and stored.
                ZalriVia_ConvertClass.ToSingle(calculator.Text);
            }
            catch
            {
                calculator.Text = "0";
            }
            
            // Example: "12.5" gives 12.5 > 9 and asks for confirmation; "-3" gives 3 and is stored
            // straight away; "abc" becomes "0" and is stored as "0".
            if (System.Math.Abs(ZalriVia_ConvertClass.ToSingle(calculator.Text)) > 9)
            {
                //Do the messagebox asking if correct value
                ZalriViaForm ParentForm = new ZalriViaForm();

                //Makes the parentForm invisble
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        
                        ParentForm = new EnterMachineForm(this.mainMenuForm, this.sNameOfSelectedMachine, iSelectedIndexToSend, false);
                        break;

                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:

                        ParentForm = new DiggingWarningsForm(this.mainMenuForm, 
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "");

                        break;

                }
                try
                {
                    ParentForm.Visible = false;
                }
                catch { }

                // ValueCorrectYesNoForm receives this form and the hidden parent built above,
                // which is the form Back would return to. Nothing is stored here, and this form
                // stays disabled while the question is open.
                ValueCorrectYesNoForm vcynf = new ValueCorrectYesNoForm(this, ParentForm, true, this.mainMenuForm);

                vcynf.Visible = true;
                vcynf.Activate();
            }
            else
            {
                // The value is written before the target form is created.
                StoreValuesToBeStored();

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        GoToENterMachine();
                        break;

                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                                                
                        DiggingWarningsForm dwf = new DiggingWarningsForm(this.mainMenuForm,
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "");

                        try
                        {
                            dwf.Visible = true;
                            dwf.Activate();
                        }
                        catch { }

                        DisposeAndClose();

                        break;

                }
            }
        }

        /// <summary>
        /// Writes the calculator text as it stands, not a parsed number, under
        /// GetCurrentExcavatorName rather than sNameOfSelectedMachine. The main antenna value goes
        /// to Antenna1 and the auxiliary value to Antenna2.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            if (bFirstAntennaValue)
            {
                mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(this.mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
            else
            {
                mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(this.mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
        }

  
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
           



        }
        #endregion


        
        /// <summary>
        /// Repaints the background and redraws the labels, then picks a bitmap by machine type from
        /// gpsOrRegularModeEnum and by whether the calculator text contains a minus sign. Wheel
        /// loaders and both roof-antenna doser types share the wheel loader images. The blade and
        /// back-tool doser types share the DZ images, dredgers have their own, and any other type
        /// gets the GNSS rear-view images.
        /// </summary>
        private void DrawPicture()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

            LabelSettings();

            // The previous bitmap is disposed before a new one is assigned, so each redraw holds
            // only one.
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            // Example: "-0.250" on a dredger selects DredgerNegAntRoll. The "-" shown for the
            // auxiliary antenna also picks a negative image, because only the presence of "-" is
            // tested.
            if (ZalriVia.Utilities.UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.Antenna_Neg_Roll_WheelLoader();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Roll_WheelLoader();
                }
            }
            else if (ZalriVia.Utilities.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.Antenna_Neg_Roll_WheelLoader();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Roll_WheelLoader();
                }
            }
            else if (ZalriVia.Utilities.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.Antenna_Neg_Roll_WheelLoader();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.Antenna_Pos_Roll_WheelLoader();
                }
            }
            else if (ZalriVia.Utilities.UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.DZ_NegAntRoll();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.DZ_PosAntRoll();
                }
            }
            else if (ZalriVia.Utilities.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.DZ_NegAntRoll();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.DZ_PosAntRoll();
                }
            }
            else if (ZalriVia.Utilities.UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.DredgerNegAntRoll();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.DredgerPosAntRoll();
                }
            }
            else
            {
                if (UsefulStringMethods.Contains(calculator.Text, "-"))
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_X_Minus_RearView_510x412();
                }
                else
                {
                    this.MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_X_Pluss_RearView_510x412();
                }
            }

            // The chosen bitmap is drawn onto the form graphics, and the picture box is then
            // refreshed so the change becomes visible.
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

            PictureBox_ZalriViaForm.Refresh();
        }
       
    }
}
