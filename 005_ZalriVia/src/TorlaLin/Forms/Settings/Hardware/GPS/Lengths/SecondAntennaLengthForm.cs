/*
 * Lets the user type one antenna length on an on-screen calculator and saves it to the current
 * machine's settings. The constructor sets which antenna is edited and which form to go back to,
 * then AddControlsAndCreateObjects builds the window. That method picks an illustration for the
 * machine mode, puts the stored antenna height in the calculator, creates the buttons and draws
 * the labels and picture. Back and Save both choose their next form from ClassCreatedBy, and Save
 * asks for confirmation when the value's magnitude is above 9. DisposeAndClose frees the bitmap,
 * buttons and calculator, unhooks the handlers and closes the form.
 */
using ZalriVia.Presentation.Components;
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GPS.Lengths
{
    public class SecondAntennaLengthForm : ZalriViaForm
    {
        #region Standard definitions
        /// <summary>
        /// Records which constructor built the form, so that BackButton_Pressed and
        /// NextButton_Pressed know whether to go to the machine-entry form or the digging-warnings
        /// form.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_GPSLengthsForm,
            Constructor5_DigWarnFormSingleValue,
        }

        /// <summary>
        /// Created in ButtonSettings, so they stay null if AddControlsAndCreateObjects fails before
        /// that point; DisposeAndClose checks each one for null for that reason.
        /// </summary>
        TorlaLin.Controls.PictureBoxButton DetailsButton, NextButton, BackButton;

        enumClassCreatedBy ClassCreatedBy;

        ZalriVia.GraphicClasses.Calculator calculator;
        Bitmap MessageBitmap;
        /// <summary>
        /// Only the first constructor sets this and sNameOfSelectedMachine; the form passes both
        /// back when it reopens EnterMachineForm.
        /// </summary>
        int iSelectedIndexToSend;
        string sNameOfSelectedMachine;
        /// <summary>
        /// True edits the main antenna (antenna 1) and false the auxiliary antenna (antenna 2); it
        /// picks the value read, the label text and the write method.
        /// </summary>
        bool bFirstAntennaValue;

        private System.ComponentModel.IContainer components;
        #endregion Standard definitions

        #region Constructors

        /// <summary>
        /// Fields are set before AddControlsAndCreateObjects because that method reads mainMenuForm
        /// and bFirstAntennaValue.
        /// </summary>
        public SecondAntennaLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                 string sNameOfSelectedMachineIncoming, int iSelectedIndexIncoming, bool bFirstAntennaValueIncoming)
        {

            InitializeComponent();

            sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;
            ClassCreatedBy = enumClassCreatedBy.Constructor1_GPSLengthsForm;
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexToSend = iSelectedIndexIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;

            AddControlsAndCreateObjects();

        }


        /// <summary>
        /// sDummy is never read, and the machine name and index keep their defaults; that is fine
        /// because they are only used on the Constructor1_GPSLengthsForm path.
        /// </summary>
        public SecondAntennaLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                 string sDummy, bool bFirstAntennaValueIncoming)
        {

            InitializeComponent();

            ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;
            mainMenuForm = mainMenuFormIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;

            AddControlsAndCreateObjects();
        }




        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each mode check is tried in order and the first match wins. The three wheel-loader and
        /// roof-antenna modes share one image, the blade and back-tool dozer modes share another,
        /// and any mode that is not listed gets the GNSS body image.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                
                    if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
                    {
                        MessageBitmap = ImageFileRetriever.AntenneHeightWheelLoader();
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                    {
                        MessageBitmap = ImageFileRetriever.AntenneHeightWheelLoader();
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                    {
                        MessageBitmap = ImageFileRetriever.AntenneHeightWheelLoader();
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
                    {
                        MessageBitmap = ImageFileRetriever.DZ_AntennaHeight();
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                    {
                        MessageBitmap = ImageFileRetriever.DZ_AntennaHeight();
                    }
                    else if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                    {
                        MessageBitmap = ImageFileRetriever.DredgerAntennaHeight();
                    }
                    else
                    {
                        MessageBitmap = ImageFileRetriever.GNSS_Antenna_Body_Y_528x400();
                    }
                
                 
                // Must be created before ButtonSettings, because the save-button rectangle is
                // placed relative to calculator.Location.
                calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1,
                                                                                                mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                                                                                                mainMenuForm);

                string sActualValue = "";
                if (bFirstAntennaValue)
                {
                    sActualValue = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
                }
                else sActualValue = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();

                // The stored value is compared as text with -10000 formatted the same way; on a
                // match the field is left empty rather than showing that number. Any other value
                // is shown with 3 decimals.
                if (sActualValue != (-10000f).ToString())
                {
                    calculator.Text = sActualValue.ReturnStringWithRightAmountOfDesimals(3);
                }
                else calculator.Text = "";

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // DrawPicture paints the background and then calls LabelSettings again, so the
                // labels end up drawn on top of the background.
                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            catch (OutOfMemoryException ex)
            {
                // Handle out of memory error by triggering garbage collection and then recalling this method with the same inputs
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Disposing the picture box frees its drawing memory before the collection. The
                // recursive call then rebuilds everything from the same fields, and the same catch
                // runs again if memory is still short.
                PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect(); //Release all no-longer-used memory
                System.GC.WaitForPendingFinalizers(); //Ensure that objects referenced by no-longer-used memory are not being finalized

                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Each member is checked for null because construction may have stopped partway through;
        /// the final CloseAndDispose call closes this form itself.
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

            // The Pressed handlers are removed so that the button objects no longer hold a
            // reference to this form.
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
            if (DetailsButton != null) DetailsButton.Pressed -= DetailsButton_Pressed;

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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the machine-mode tracking text at the top. Below it, inside a screen-scaled
        /// rectangle, it draws the instruction, built as antenna text + " Main " or " Aux " + the
        /// length text, depending on bFirstAntennaValue.
        /// </summary>
        private void LabelSettings()
        {
            //CylLabels
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                 SizeAndLocationClass.AdjustToScreenSize(
                                     FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            string sToShow = "";
            if (bFirstAntennaValue)
            {
                sToShow = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
            }
            else
            {
                sToShow = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
            }

            Graphics_ZalriViaForm.DrawString(sToShow,
                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        private void ButtonSettings()
        {
            Rectangle MenuBackButtonRectangle = new Rectangle(
                            Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                            Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                            mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle saveButtonRectangle = new Rectangle(
                                           calculator.Location.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                                           Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                                            mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle DetailsButtonRectangle = new Rectangle(
                                               saveButtonRectangle.X - 140,
                                               saveButtonRectangle.Y,
                                                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // The shared button methods create each button. Every Pressed subscription made here
            // is undone in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += NextButton_Pressed;

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
        }

        /// <summary>
        /// Back never saves anything; it only moves to the form that matches ClassCreatedBy.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first stops a second press from opening another form before this
            // one closes.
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
                        // The warnings form gets a fresh settings check. The empty catch lets this
                        // form close even if showing the new form throws.
                        TorlaLin.Forms.Digging.DiggingWarningsForm frmdiggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm,
                                                                mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        try
                        {
                            frmdiggingWarningsForm.Visible = true;
                            frmdiggingWarningsForm.Activate();
                        }
                        catch { }
                        DisposeAndClose();
                        break;
                    }
            }



        }

        /// <summary>
        /// Reopens the machine-entry form with the same name and index this form received, then
        /// closes itself.
        /// </summary>
        private void GoToENterMachine()
        {
            TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm EnterMachineForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(
                    mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false);
            EnterMachineForm.Visible = true;
            EnterMachineForm.Activate();
            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // This form stays disabled on the confirmation path too, so only the confirmation form
            // can act until it returns.
            this.Enabled = false;

            // Text that cannot be converted is replaced with "0"; for example "abc" becomes "0",
            // which then passes the range check and is stored as 0.
            try { ZalriVia_ConvertClass.ToSingle(calculator.Text); }
            catch { calculator.Text = "0"; }

            // Values whose magnitude is above 9 need confirmation. For example 9.5 or -12 opens
            // the yes/no form, while exactly 9 or -9 is stored at once.
            if (Math.Abs(ZalriVia_ConvertClass.ToSingle(calculator.Text)) > 9f)
            {
                // The plain form is only a placeholder; both enum cases replace it with the real
                // target.
                ZalriViaForm jumpBackForm = new ZalriViaForm();
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        {
                            jumpBackForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false);
                            break;
                        }
                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        {
                            jumpBackForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm,
                                                                          mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                            break;
                        }
                }

                try
                {
                    // The target form is built but kept hidden, and ValueCorrectYesNoForm receives
                    // both it and this form so it can go on from the user's answer.
                    jumpBackForm.Visible = false;
                }
                catch
                { }


                TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm ValueCorrectForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm(
                    this, jumpBackForm, true, mainMenuForm);
                ValueCorrectForm.Visible = true;
                ValueCorrectForm.Activate();
            }
            else
            {
                // The value is written before any navigation, because DisposeAndClose disposes the
                // calculator that holds the text.
                StoreValuesToBeStored();

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        {
                            GoToENterMachine();
                            break;
                        }
                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:

                        TorlaLin.Forms.Digging.DiggingWarningsForm frmdiggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm,
                                                                mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        try
                        { frmdiggingWarningsForm.Visible = true; frmdiggingWarningsForm.Activate(); }
                        catch { }
                        DisposeAndClose();
                        break;

                }
            }
        }

        /// <summary>
        /// Writes the calculator text unchanged, as a string, to antenna 1 or antenna 2 of the
        /// current machine.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            if (bFirstAntennaValue)
                mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            else mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        { }

        /// <summary>
        /// The order matters: background first, then the labels, then the calculator illustration,
        /// and last the Refresh that shows it all.
        /// </summary>
        private void DrawPicture()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            LabelSettings();

            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Refresh makes the drawing done on Graphics_ZalriViaForm appear on screen.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Disposes designer components only when disposing is true, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup with DPI-based scaling and a 638x455 client area; the standard window
        /// settings are applied later in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.ResumeLayout(false);
        }


        #endregion Methods
    }
}
