using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// Calculator step that sets the base station ID, from 0 to 255 where 0 means all stations, in
    /// wizard or edit mode.
    /// </summary>
    internal class SetBaszenlaLorIDForm : ZalriViaForm
    {
        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SetBaszenlaLorIDForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">instance of main menu form</param>
        /// <param name="sNameIncoming">the name</param> 
        /// <param name="iSummaryEnterSelectedIndexIncoming">The SUMMARY enter selected index incoming.</param>
        /// <param name="bWizardIncoming">if set to <c>true</c> [b wizard incoming].</param>
        /// <param name="cellSettingsIncoming">The cell settings incoming.</param>
        /// <param name="cposOrBaseIncoming">Number that holds cpos or base station</param> 
        /// <param name="bFromDiggingWarningsFormIncoming">if set to <c>true</c> [b from digging warnings form incoming].</param>
        internal SetBaszenlaLorIDForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, 
            bool bWizardIncoming,
            BaszenlaLorSettingsStruct cellSettingsIncoming, CorrectionSignalSource cposOrBaseIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sName = sNameIncoming;
            this.bWizard = bWizardIncoming;
            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            this.baseSettings = cellSettingsIncoming;
            this.cPOS_OR_BASE = cposOrBaseIncoming;
            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            //add controls and create objects
            AddControlsAndCreateObjects();
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region access variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The back button
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// The NEXT button
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// The calculator
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// The s name
        /// </summary>
        private string sName;
        /// <summary>
        /// The b wizard
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// The SUMMARY enter selected index.
        /// </summary>
        private int iSummaryEnterSelectedIndex;
        /// <summary>
        /// The cell settings.
        /// </summary>
        private BaszenlaLorSettingsStruct baseSettings;
        /// <summary>
        /// The cpos or base.
        /// </summary>
        private CorrectionSignalSource cPOS_OR_BASE;
        /// <summary>
        /// The b from digging warnings form.
        /// </summary>
        private bool bFromDiggingWarningsForm;
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
        #endregion
        #region AddControlsAndCreateObjects
        /// <summary>
        /// Adds the controls and create objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // ReSharper disable once PossibleNullReferenceException
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //add calculator
            this.calculator = this.mainMenuForm.gmc.calculatorMet.GetSerialCalculator(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            this.mainMenuForm.gmc.drawStringMet.DrawTextUndercalculator("0 = " + this.mainMenuForm.allTextStrings.GPS_IdZeroIsAll, this.Graphics_ZalriViaForm);
            this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.GPS_BaszenlaLor + @" " + this.mainMenuForm.allTextStrings.GPS_ID, this.Graphics_ZalriViaForm);
            if (this.bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton =
                    this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            // In edit mode the stored ID is prefilled, and in wizard mode the calculator starts
            // empty.
            if (this.bWizard == false)
            {
                this.calculator.Text = this.baseSettings.ID.ToString();
            }

            this.BackButton.Pressed += this.BackButton_Pressed;
            this.NextButton.Pressed += this.NextButton_Pressed;
        }
        #endregion
        #region button methods
        /// <summary>
        /// Handles the Pressed event of the NextButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            int i = 0;
            ZalriViaForm nextForm;
            //see if it can convert input to int
            try
            {
                // Input that is not numeric, or that overflows Int32, throws and is caught below,
                // where the conversion error is shown.
                i = Convert.ToInt32(this.calculator.Text);
                //if it is filled in correctly.
                if (i < 0 || i > 255)
                {
                    nextForm = new GeneralErrorForm(this, ErrorState.CouldNotConvertToNumber);
                    nextForm.Visible = true;
                    nextForm.Activate();
                }
                else
                {
                    this.baseSettings.ID = i;
                    // In edit mode the settings are saved at once and control returns to the
                    // brand's settings overview. The wizard only carries baseSettings forward.
                    if (this.bWizard == false)
                    {
                        //store settings
                        this.mainMenuForm.ex.WriteBaseSettings(this.sName, this.baseSettings);
                        if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                        {
                            nextForm = new ZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex,
                                this.cPOS_OR_BASE, this.bWizard, this.baseSettings, this.bFromDiggingWarningsForm);
                        }
                        else
                        {
                            nextForm = new BaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex,
                                this.cPOS_OR_BASE, this.bWizard, this.baseSettings, this.bFromDiggingWarningsForm);

                        }
                    }
                    else
                    {
                        // Moves the wizard position forward one step. BackButton_Pressed
                        // decrements it again, so the two must stay matched.
                        this.iSummaryEnterSelectedIndex++;
                        if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                        {
                            nextForm = new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex,
                                this.bWizard, this.baseSettings, this.bFromDiggingWarningsForm, false);
                        }
                        else
                        {
                            nextForm = new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex,
                                this.bWizard, this.baseSettings, this.bFromDiggingWarningsForm);
                        }
                    }
                    nextForm.Visible = true;
                    nextForm.Activate();
                    this.DisposeAndClose();
                }
            }
            catch
            {
                //else give error
                nextForm = new GeneralErrorForm(this, ErrorState.CouldNotConvertToNumber);
                nextForm.Visible = true;
                nextForm.Activate();
            }
        }

        /// <summary>
        /// Handles the Pressed event of the BackButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm nextForm;
            // Wizard back goes to the brand's connect step, and edit mode returns to the settings
            // overview without saving the ID that was typed.
            if (this.bWizard)
            {
                //store this property so u can return to  menu
                this.iSummaryEnterSelectedIndex--;
                //go back to setconnecttobaszenlalorsettingsform
                if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                {
                    nextForm = new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sName,
                        this.iSummaryEnterSelectedIndex, this.bWizard, this.baseSettings, this.bFromDiggingWarningsForm,
                        false);
                }
                else
                {
                    nextForm = new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sName,
                        this.iSummaryEnterSelectedIndex, this.bWizard, this.baseSettings, this.bFromDiggingWarningsForm);
                }
            }
            else
            {
                //go back to summary form
                if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                {
                    nextForm = new ZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sName,
                        this.iSummaryEnterSelectedIndex, this.cPOS_OR_BASE, this.bWizard, this.baseSettings,
                        this.bFromDiggingWarningsForm);
                }
                else
                {
                    nextForm = new BaszenlaLorSettingsForm(this.mainMenuForm, this.sName,
                        this.iSummaryEnterSelectedIndex, this.cPOS_OR_BASE, this.bWizard, this.baseSettings,
                        this.bFromDiggingWarningsForm);
                }

            }
            nextForm.Visible = true;
            nextForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region Dispose And Close
        /// <summary>
        /// Disposes and closes this instance.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion


    }
}
