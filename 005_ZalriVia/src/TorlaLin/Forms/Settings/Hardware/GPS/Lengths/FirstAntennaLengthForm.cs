/*
 * Shows and edits one sideways offset value for either the main or the auxiliary GNSS antenna,
 * chosen by a flag passed to the constructor. Each constructor records which screen opened the
 * form, then calls AddControlsAndCreateObjects to build the calculator, buttons, labels and
 * picture, and to load the stored value into the calculator. Every calculator text change repaints
 * the background, the labels and an illustration. The illustration depends on the machine mode and
 * on whether the text holds a minus sign. Next writes the calculator text back and returns to the
 * opening screen, but first routes values whose magnitude exceeds 9 to a yes/no confirmation form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using ZalriVia;
using TorlaLin;
using TorlaLin.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;

namespace TorlaLin.Forms.Settings.Hardware.GPS.Lengths
{
	/// <summary>
	/// Form for entering the sideways offset of the main or auxiliary GNSS antenna.
	/// </summary>
	public class FirstAntennaLengthForm : ZalriViaForm
	{
		/// <summary>
		/// Created in ButtonSettings. Their Pressed handlers are hooked there and unhooked in
		/// DisposeAndClose.
		/// </summary>
		TorlaLin.Controls.PictureBoxButton DetailsButton;
		TorlaLin.Controls.PictureBoxButton NextButton;
		TorlaLin.Controls.PictureBoxButton BackButton;

		/// <summary>
		/// Records which constructor built the form. BackButton_Pressed and NextButton_Pressed
		/// switch on it to choose the screen to return to.
		/// </summary>
		enum enumClassCreatedBy
		{
			Constructor1_GPSLengthsForm = 0,
			Constructor5_DigWarnFormSingleValue = 1,
		}
			
		enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Holds the text being edited. StoreValuesToBeStored writes this text as it stands, and
        /// DrawPicture reads it to pick the positive or negative illustration.
        /// </summary>
        ZalriVia.GraphicClasses.Calculator calculator;

        /// <summary>
        /// Replaced on every DrawPicture call, which disposes the previous bitmap before assigning
        /// a new one.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Set only by the machine-settings constructor and passed on to EnterMachineForm. The
        /// digging-warnings path never reaches EnterMachineForm, so it leaves this at its default.
        /// </summary>
        int iSelectedIndexToSend;

        string sNameOfSelectedMachine;

        /// <summary>
        /// True selects the main antenna, false the auxiliary. It decides which value is read and
        /// written, the label text, and how a missing value is shown.
        /// </summary>
        bool bFirstAntennaValue;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/* Something to do with GPS lengths form*/
        public FirstAntennaLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming, int iSelectedIndexIncoming, bool bFirstAntennaValueIncoming)
        {
            InitializeComponent();

            sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;

            // Marks the form as opened from the machine settings, so Back and Next both return to
            // EnterMachineForm with the same machine name and index.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_GPSLengthsForm;
     
            this.mainMenuForm = mainMenuFormIncoming;

            iSelectedIndexToSend = iSelectedIndexIncoming;

            bFirstAntennaValue = bFirstAntennaValueIncoming;

            // Runs last because it reads mainMenuForm and bFirstAntennaValue, which must already
            // be set.
            AddControlsAndCreateObjects();
        }


        /* Something to do with Digging warnings*/
        public FirstAntennaLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sDummy, bool bFirstAntennaValueIncoming)
        {
            InitializeComponent();

            // Marks the form as opened from the digging warnings, so Back and Next return to a new
            // DiggingWarningsForm. No machine name or index is stored.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;

            this.mainMenuForm = mainMenuFormIncoming;

            bFirstAntennaValue = bFirstAntennaValueIncoming;

            AddControlsAndCreateObjects();
        }        


        /// <summary>
        /// Builds everything in a fixed order. The calculator must exist before ButtonSettings and
        /// DrawPicture, and the labels need mainMenuForm's graphic parameters.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Gives MessageBitmap a starting image. DrawPicture disposes it and loads the one
                // matching the mode and sign.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.GNSS_Antenna_Body_X_Pluss_RearView_510x412();

                // Created before the buttons because later layout code reads calculator.Location.
                calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                
                // Hooks DrawPicture to every text edit, so the picture follows the sign of the
                // value being typed.
                calculator.TextChanged += new ZalriVia.GraphicClasses.Calculator.TextChangedEventHandler(calculator_TextChanged);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();

                DrawPicture();


                string sLengthAntennaHeightToBucket = "";

                // Reads the stored value for the current machine name, using the main or the
                // auxiliary read call depending on the flag.
                if (bFirstAntennaValue)
                {
                    sLengthAntennaHeightToBucket = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
            
                }
                else
                {
                    sLengthAntennaHeightToBucket = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
            
                }


                // The comparison is between strings, so the value counts as missing only when its
                // text matches the text of -10000f in the current culture.
                if (sLengthAntennaHeightToBucket != (-10000f).ToString())
                {
                    // Shows a stored value with three decimals in the calculator.
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sLengthAntennaHeightToBucket, 3);
                }
                else
                {
                    // With no stored value, the main antenna shows an empty field. The auxiliary
                    // antenna shows "-" in NotInFocus mode, and DrawPicture then picks the
                    // negative-side image because of the minus sign.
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
            catch (System.OutOfMemoryException e)
            {
                // On OutOfMemoryException it reports total memory, disposes the picture box and
                // forces a collection with finalizers, then runs this whole method again from the
                // start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawPicture();
        }

        /// <summary>
        /// Every navigation path calls this right after showing the next form. Each member is
        /// null-checked, so it also works if setup stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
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


            if (BackButton != null)
            {
                // A new delegate built from the same instance method compares equal to the one
                // added, so -= removes the handler hooked in ButtonSettings.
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

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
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

            // Closes and disposes the form itself after its own members have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm instead of using Label controls.
        /// DrawPicture repaints the background over it, so DrawPicture calls this again on every
        /// redraw.
        /// </summary>
        private void LabelSettings()
        {

            // Draws the current machine mode string at the top, offset from the form location by
            // the tracking-label distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            string sDescriptionText = "";

            // Builds the instruction text, inserting " Main " or " Aux " between the two shared
            // text strings to match the antenna being edited.
            if (bFirstAntennaValue)
            {
                sDescriptionText = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
            }
            else
            {
                sDescriptionText = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;

            }

            // Draws the instruction inside a rectangle placed below the tracking label and scaled
            // to the screen, so long text wraps inside it.
            Graphics_ZalriViaForm.DrawString(sDescriptionText,
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                            mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        void ButtonSettings()
        {
            System.Drawing.Rectangle OkButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                                                             Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                                                             mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                                                             mainMenuForm.graphicParameters.MenuBackButtonHeight);


            Rectangle SelectButtonRectangle = new Rectangle(calculator.Location.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                                                                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                                                                mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle DetailsButtonRectangle = new Rectangle(SelectButtonRectangle.X - 140,
                                                                SelectButtonRectangle.Y,
                                                                mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                mainMenuForm.graphicParameters.SelectButtonHeight);

            //BackButton
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            // BackButton_Pressed returns without saving.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //NextButton
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);


            // NextButton_Pressed validates, stores and navigates.
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);

            DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
        }


        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabling the form first stops further taps while the next form is being built.
            this.Enabled = false;

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                    {
                        GoToENterMachine();
                        break;
                    }

                case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                    {
                        // Builds a fresh warnings screen, passing it the result of the
                        // machine-settings check before digging.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm,
                                                                                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                                                                                            "");

                        // Any exception from showing the warnings form is swallowed, so
                        // DisposeAndClose still runs and this form closes.
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch
                        {

                        }
                        DisposeAndClose();
                        break;
                    }
            }

        }

        /// <summary>
        /// Shared by Back and by a successful save on the machine-settings path. It shows the
        /// machine entry screen first, then closes this form.
        /// </summary>
        void GoToENterMachine()
        {
            EnterMachineForm enterMachineForm5 = new EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false);

            enterMachineForm5.Visible = true;

            enterMachineForm5.Activate();

            DisposeAndClose();
        }


        /// <summary>
        /// Example: "12.5" gives 12.5, which is above 9, so the confirmation form opens and nothing
        /// is stored here. "-3" gives 3, so the value is stored and the form returns to its caller.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            try
            {
                // Only tests whether the text converts. If ToSingle throws, the text becomes "0",
                // so the magnitude check below passes and "0" is saved.
                float Result = ZalriVia_ConvertClass.ToSingle(calculator.Text);
            }
            catch
            {
                calculator.Text = "0";
            }

            // Uses the absolute value, so the limit covers both directions: -9.5 and 9.5 both go
            // to confirmation.
            if (Math.Abs(ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text)) > 9)
            {
                // This placeholder is always replaced, because the switch covers both enum values.
                ZalriViaForm FormToCall = new ZalriViaForm();

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        {
                            FormToCall = new EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false);
                            break;
                        }

                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        {
                            FormToCall = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                            break;
                        }

                }


                try
                {
                    // The target form is created hidden. ValueCorrectYesNoForm receives both this
                    // form and the target.
                    FormToCall.Visible = false;
                }
                catch
                {

                }

                // This form is neither stored nor closed on this path and stays disabled. What
                // happens next is left to the confirmation form it was handed.
                ValueCorrectYesNoForm mainMenuForm8 = new ValueCorrectYesNoForm(this, FormToCall, true, mainMenuForm);

                mainMenuForm8.Visible = true;

                mainMenuForm8.Activate();
            }
            else
            {
                // Must run before navigating, because DisposeAndClose disposes the calculator
                // whose text is written.
                StoreValuesToBeStored();

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        {
                            GoToENterMachine();
                            break;
                        }

                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        {
                            // Same return path as Back, but it runs only after the value has been
                            // written.
                            DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm,
                                                                                                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                                                                                                    "");
                            try
                            {
                                diggingWarningsForm.Visible = true;
                                diggingWarningsForm.Activate();
                            }
                            catch
                            {
                            }

                            DisposeAndClose();

                            break;
                        }

                }


            }
        }
 

        /// <summary>
        /// Writes the raw calculator text, not the converted float, for the current machine name.
        /// Antenna1 is used for the main antenna and Antenna2 for the auxiliary.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            if (bFirstAntennaValue)
            {
                mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
            else
            {
                mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

            }
        }

 
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Repaints in layers: background first, then labels, then the illustration, and finally a
        /// refresh of the picture box to show them.
        /// </summary>
        private void DrawPicture()
        {
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                LabelSettings();

                // The old bitmap is disposed before a new one is loaded, so every edit frees the
                // previous image.
                if (MessageBitmap != null)
                {
                    MessageBitmap.Dispose();
                }


                // Mode checks run in order and the first match wins. Wheel loaders and both
                // roof-antenna doser modes share the wheel-loader roll images. Blade and back-tool
                // doser modes share the DZ images. Dredgers have their own images, and every other
                // mode uses the body X rear views.
                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
                {
                    // The sign comes only from whether the text contains "-". For example,
                    // "-0.250" or "-" picks the negative image, while "0.250" or empty text picks
                    // the positive one.
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Antenna_Neg_Roll_WheelLoader();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Antenna_Pos_Roll_WheelLoader();
                    }
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                {
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Antenna_Neg_Roll_WheelLoader();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Antenna_Pos_Roll_WheelLoader();
                    }
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                {
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Antenna_Neg_Roll_WheelLoader();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Antenna_Pos_Roll_WheelLoader();
                    }
                }
                else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
                {
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DZ_NegAntRoll();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DZ_PosAntRoll();
                    }
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                {
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DZ_NegAntRoll();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DZ_PosAntRoll();
                    }
                }
                else if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                {
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DredgerNegAntRoll();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DredgerPosAntRoll();
                    }
                }
                else
                {
                    if (UsefulStringMethods.Contains(calculator.Text, "-"))
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.GNSS_Antenna_Body_X_Minus_RearView_510x412();
                    }
                    else
                    {
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.GNSS_Antenna_Body_X_Pluss_RearView_510x412();
                    }

                }



                // Draws the chosen illustration onto the same graphics surface the background and
                // labels were painted on.
                mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);


                // Drawing goes to Graphics_ZalriViaForm, and nothing new is visible until the
                // picture box is refreshed.
                PictureBox_ZalriViaForm.Refresh();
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

  
    }
}
