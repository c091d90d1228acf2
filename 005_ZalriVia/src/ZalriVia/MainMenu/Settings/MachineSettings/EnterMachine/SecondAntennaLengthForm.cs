/*
 * Edits one antenna value for the current machine: the main antenna when bFirstAntennaValue is
 * true, the auxiliary one otherwise. The input is a calculator, shown next to a picture chosen
 * from the machine mode. The constructor records which screen opened the form, and both Back and
 * Save switch on that to open either EnterMachineForm or DiggingWarningsForm. On Save, unreadable
 * input becomes "0". A value whose magnitude is above 9 goes to a ValueCorrectYesNoForm instead of
 * being stored. Any other value is written and the form moves on. Setup order matters: the picture
 * and calculator come first, then window settings, then the buttons, labels and drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using OpenNETCF.Drawing;
using Microsoft.Win32;
using System.Resources;
using TalraZo.Serialization;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Maths;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ExcavatorClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ProjectClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PositionTransformation;
using ZalriVia.MainMenu.MachineTypesInformation;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.TimeAndPlace;
using ZalriVia.MainMenu.Settings.Language;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.BaseReceiver;
using ZalriVia.MainMenu.Settings.RoverReceiver;
using ZalriVia.MainMenu.Settings.ConnectionSettings;
using ZalriVia.MainMenu.Settings.ElectronicCompass;
using ZalriVia.MainMenu.Settings.HellenSideBar;
using ZalriVia.MainMenu.Settings.MiniScanner;
using ZalriVia.MainMenu.Settings.ExposedAntennas;
using ZalriVia.MainMenu.Settings.TrimFactors;
using ZalriVia.MainMenu.Settings.VerticalDistanceFromHydraulics;
using ZalriVia.MainMenu.Settings.NewSensorWizard;
using ZalriVia.MainMenu.ProjectJobs;
using ZalriVia.MainMenu.Settings.LineMapLanguageAndUnits;
using ZalriVia.MainMenu.Settings.ReceiverSettings;
using ZalriVia.MainMenu.Files;
using ZalriVia.MainMenu.HelpFormsAndWarningsFormsEtc;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.IOWithOtherComputers;
using ZalriVia.MainMenu.GoTo.HeightFromGuidingPlane;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.LockGPS;

namespace ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine
{
	internal class SecondAntennaLengthForm : ZalriVia.GraphicClasses.ZalriViaForm
	{
        #region enum
        /// <summary>
        /// Records which constructor built the form, so that Back and Save can choose the screen to
        /// return to.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_GPSLengthsForm,
            Constructor5_DigWarnFormSingleValue,
        }
        #endregion
        
        #region Fields
        private System.ComponentModel.IContainer components;
		private PictureBoxButton DetailsButton;
		private PictureBoxButton NextButton;
		private PictureBoxButton BackButton;
        private enumClassCreatedBy ClassCreatedBy;
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Picture drawn into the calculator area by DrawPicture. It is released in
        /// DisposeAndClose.
        /// </summary>
        private System.Drawing.Bitmap MessageBitmap;
        /// <summary>
        /// Set only by the first constructor and passed back to EnterMachineForm, together with the
        /// machine name, to reopen it at the same selection.
        /// </summary>
        private int iSelectedIndexToSend;
        private string  sNameOfSelectedMachine;
        /// <summary>
        /// Chooses the main (true) or auxiliary (false) antenna for the stored value that is read,
        /// the label text and the value that is written.
        /// </summary>
        private bool bFirstAntennaValue;

        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Designer layout for a 638 by 455 client area with DPI scaling.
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

        /// <summary>
        /// Used from the machine-entry path. The machine name and list index are kept for returning
        /// to EnterMachineForm.
        /// </summary>
        internal SecondAntennaLengthForm(MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming, int iSelectedIndexIncoming, bool bFirstAntennaValueIncoming)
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
        /// Used from the digging-warnings path. sNameOfSelectedMachine and iSelectedIndexToSend
        /// stay at null and 0, and this path only ever opens DiggingWarningsForm.
        /// </summary>
        internal SecondAntennaLengthForm(MainMenuForm mainMenuFormIncoming, string sDummy, bool bFirstAntennaValueIncoming)
        {
            InitializeComponent();
            ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;
            mainMenuForm = mainMenuFormIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            // If an OutOfMemoryException occurs anywhere in setup, the catch below frees memory
            // and runs the whole setup again.
            try
            {
                // The mode checks run in order and the first match picks the picture. Wheel
                // loaders and both roof-antenna doser variants share one image, the blade and
                // back-tool dozers share another, dredgers have their own, and every other mode
                // gets the generic antenna image.
                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.AntenneHeightWheelLoader();
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.AntenneHeightWheelLoader();
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.AntenneHeightWheelLoader();
                }
                else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.DZ_AntennaHeight();
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.DZ_AntennaHeight();
                }
                else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    MessageBitmap = CalriLio.PNGImageNamed.DredgerAntennaHeight();
                }
                else
                {
                    MessageBitmap = CalriLio.PNGImageNamed.GNSS_Antenna_Body_Y_528x400();
                    
                }


                
                #region calculator
                // The calculator must exist before ButtonSettings runs, because that method reads
                // calculator.Location.
                calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                string sStoredValue = "";
                // The stored height is read for the current excavator name, not for
                // sNameOfSelectedMachine.
                if (bFirstAntennaValue)
                {
                    sStoredValue = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
                }
                else
                {
                    sStoredValue = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
                }
                
                
                // The check compares text: the stored value formatted with ToString against
                // -10000f formatted the same way. If they are equal, the field is left empty; any
                // other value is shown through the helper with 3 decimals.
                if (sStoredValue != (-10000f).ToString())
                {
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sStoredValue, 3);
                }
                else
                {
                    calculator.Text = "";
                }
                #endregion
                
                // Window settings are applied after the calculator is created and before the
                // buttons and labels are placed.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                
                // DrawPicture clears the surface to the background and calls LabelSettings again,
                // so the labels drawn just before are painted once more over the cleared
                // background.
                DrawPicture();
           

            }
            catch (OutOfMemoryException OME)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Disposes the drawing surface before collecting, so that its memory can be
                // reclaimed on the retry.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                // Waits for finalizers so that memory released by them is available before setup
                // runs again.
                GC.WaitForPendingFinalizers();
                OME.ToString();
                // Retries by calling setup again recursively. Any objects already created in the
                // failed attempt are overwritten by new ones.
                this.AddControlsAndCreateObjects();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the bitmap, picture box, buttons and calculator, removes the three handlers,
        /// then closes through the shared helper. Every step is null-checked, so it also works
        /// after a partial setup.
        /// </summary>
        internal override void DisposeAndClose()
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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region LabelSettings
        /// <summary>
        /// Draws the mode-tracking text near the top and the instruction text beside the
        /// calculator. It is called from setup and again from DrawPicture.
        /// </summary>
        private void LabelSettings()
        {
            #region ZalriVia Tracking
            // The tracking text is placed from the form's location plus fixed offsets from
            // graphicParameters.
            Graphics_ZalriViaForm.DrawString
                (
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                );
            #endregion

            #region tell what to write label
            string sStringToWrite = "";
            // The label is built from the translated antenna text, the fixed English word " Main "
            // or " Aux ", and the translated boom-offset Y text.
            if( bFirstAntennaValue )
            {
                sStringToWrite = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
            }
            else
            {
                sStringToWrite = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
            }
            
            
            // The label box starts below the tracking label: its top is the tracking-label height,
            // plus its distance from the top, plus the gap under it. The whole box is then scaled
            // by AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString
                (
                    sStringToWrite,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize
                    (
                        new RectangleF
                        (
                        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight
                        )
                    )
                );
            #endregion
        }
        #endregion

        #region ButtonSettings
        private void ButtonSettings()
        {
            #region RectangleSettings
            Point pointSome = this.Location;
            // Rectangles are computed from the form location, the window height and the button
            // sizes, counting up from the bottom edge.
            Rectangle rectangleDetailsButton = new Rectangle(
                pointSome.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y +
                mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                mainMenuForm.graphicParameters.MenuBackButtonHeight -
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle rectangleSaveButton;
            {//calculator
                Point pointCalculator = calculator.Location;
                // Sits left of the calculator by the button width plus its gap, and is
                // bottom-aligned like the details rectangle.
                rectangleSaveButton = new Rectangle(
                        pointCalculator.X -
                        mainMenuForm.graphicParameters.SelectButtonWidth -
                        mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                        this.Location.Y +
                        mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                        mainMenuForm.graphicParameters.SelectButtonHeight -
                        mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                        mainMenuForm.graphicParameters.SelectButtonWidth,
                        mainMenuForm.graphicParameters.SelectButtonHeight);
                // Positioned 140 pixels to the left of the save rectangle, on the same row.
                Rectangle rectangleBackButton = new Rectangle(
                rectangleSaveButton.X - 140,
                rectangleSaveButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            
            #endregion
                // Each button is subscribed right after it is created, and DisposeAndClose removes
                // these same handlers.
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);
                // The save button, built with the Calculator variant, acts as Next and triggers
                // validation and storing.
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,ButtonSettingsMethods.SaveButtonTypes.Calculator);
                NextButton.Pressed += new EventHandler(NextButton_Pressed);
                DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
            }
        }
        #endregion

        #region BackButtonPressed
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disables the form so further presses are not acted on while the next screen is
            // prepared.
            this.Enabled = false;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                    GoToENterMachine();
                    break;
                case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                    // Returning to digging warnings runs CheckExcavatorSettingsOKBeforeDigging
                    // again, without storing the calculator value.
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm
                    (mainMenuForm,
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                        "");
                    // Errors raised while showing the warnings form are ignored, so this form is
                    // still disposed afterwards.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                    break;
                
            }


        }
        #endregion
        #region GoToENterMachine
        private void GoToENterMachine()
        {
            new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false) { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion
        #region NextButtonPressed
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabled for the rest of the handler. The confirmation path returns without enabling
            // it again.
            this.Enabled = false;
            try
            {
                // This is only a parse test. On any exception the text becomes "0", so empty or
                // invalid input is later stored as "0".
                ZalriVia_ConvertClass.ToSingle(calculator.Text);
            }
            catch
            {
                calculator.Text = "0";
            }
            // For example, 12.5 or -9.5 goes to confirmation, while 9 or -3 is stored at once.
            // Nothing is stored on the confirmation path.
            if (
                          Math.Abs(ZalriVia_ConvertClass.ToSingle(calculator.Text)) > 9f
                         )
            {
                // Temporary value that the switch replaces with the real destination,
                // EnterMachineForm or DiggingWarningsForm.
                ZalriViaForm zalriViaFormToGoTo = new ZalriViaForm();
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        zalriViaFormToGoTo = new EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false);
                        break;
                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        zalriViaFormToGoTo = new DiggingWarningsForm
                        (mainMenuForm,
                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                            "");
                        break;
                }

                try
                {
                    // The destination is kept hidden and is handed, together with this form, to
                    // the confirmation form. Errors while hiding it are ignored.
                    zalriViaFormToGoTo.Visible = false;
                }
                catch { }

                
                new ValueCorrectYesNoForm(
                this,
                zalriViaFormToGoTo,
                true,
                mainMenuForm
                ) { Visible = true }.Activate();
                
                return;
            }
            
            
            
            
                // The value is written before moving on, so that
                // CheckExcavatorSettingsOKBeforeDigging, called below on the digging path, sees
                // the new value.
                StoreValuesToBeStored();
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                       
                        GoToENterMachine();
                        break;
                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm
                        (mainMenuForm,
                           mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                           "");
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch { }
                        DisposeAndClose();

                        break;

                }
                

        }
        #endregion
        #region StoreValuesToBeStored
        /// <summary>
        /// Writes the calculator text as typed, without the 3-decimal formatting used for display,
        /// under the current excavator name. Antenna 1 is written for the main antenna and antenna
        /// 2 for the auxiliary.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            if (bFirstAntennaValue)
            {
                mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
            else
            {
                mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
        }
        #endregion

        #region DetailsButtonPressed
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {

        }
        #endregion
        #region DrawPicture
        /// <summary>
        /// Clears the surface to the background, redraws the labels, draws MessageBitmap in the
        /// calculator area, then refreshes the picture box so that the drawing becomes visible.
        /// </summary>
        private void DrawPicture()
        {
            //Clears the picturebox to the background colour.
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture
            (this.Graphics_ZalriViaForm);

            LabelSettings();

            /*Sets the picture in the calculator.*/
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture
            (
            MessageBitmap,
            this.Graphics_ZalriViaForm
            );
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion
    }
}
