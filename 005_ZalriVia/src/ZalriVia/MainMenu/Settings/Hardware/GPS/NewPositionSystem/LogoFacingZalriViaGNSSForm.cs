/*
 * Setup screen where the user picks which way the GNSS receiver's logo faces on the current
 * excavator, choosing among six directions preselected from the stored value. Confirming stores
 * the direction for the excavator, marks the logo direction as set, and stores the built-in sensor
 * as not calibrated for the rover's Enu component. It also copies the choice into the shared
 * positionSystemStruct. GoToRightForm then checks whether the stored connector direction is
 * allowed for that logo direction: if so the flow continues to digging warnings or built-in sensor
 * entry, otherwise to the connector direction screen. An info button opens a modal dialog that can
 * also change the selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class LogoFacingZalriViaGNSSForm : GraphicClasses.VariousForms.PositionSystemSetupForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;        
        PictureBoxButton InfoButton;
        GraphicClasses.OneColumnListBox listbox;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";

            this.ResumeLayout(false);

        }
        #endregion



        /// <summary>
        /// The three fields are set before AddControlsAndCreateObjects because it reads
        /// windowComeFrom and mainMenuForm.
        /// </summary>
        internal LogoFacingZalriViaGNSSForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming)
        {
            InitializeComponent();
            windowComeFrom = windowComeFromIncoming;
            mainMenuForm = mainMenuFormIncoming;
            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            AddControlsAndCreateObjects();

        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);


            // Wizard origins get wizard back and next buttons, while summary and enter origins get
            // save and regular back buttons. Any other value leaves both buttons null before they
            // are subscribed.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

                    break;


                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:


                    this.NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
               
                
                    break;
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            InfoButton.Pressed += new EventHandler(InfoButton_Pressed);


            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            listbox = new ZalriVia.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.GNSS_GreenLidDirection, "", mainMenuForm);
            // The order of the items defines the indices used by SelectedIndex and ChosenItem, so
            // Forward is 0 and Down is 5.
            listbox.AddItem(DirectionsFacing.Forward);
            listbox.AddItem(DirectionsFacing.Backward);
            listbox.AddItem(DirectionsFacing.Left);
            listbox.AddItem(DirectionsFacing.Right);
            listbox.AddItem(DirectionsFacing.Up);
            listbox.AddItem(DirectionsFacing.Down);

            int iSelectedindex = 0;
            // Looks up the stored logo direction for the current excavator among the added items.
            // Both ChosenItem and SelectedIndex are set to it so the marked choice and the
            // highlight agree.
            iSelectedindex = UsefulArrayMethods.GetSelectedIndex(listbox.ItemsAdded, mainMenuForm.ex.ReadLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName));
            listbox.ChosenItem = iSelectedindex;
            listbox.SelectedIndex = iSelectedindex;
            
        
        }




        void InfoButton_Pressed(object sender, EventArgs e)
        {
            
                
            
            // The dialog receives every listed direction, the currently selected one and the
            // question text, and is shown modally.
            DirectionInfoForm directionInfoForm = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionInfoForm(mainMenuForm, UsefulEnumConverter.GetDirectionsFacing(listbox.ItemsAdded), (DirectionsFacing) listbox.ItemsAdded[listbox.SelectedIndex],mainMenuForm.allTextStrings.GNSS_GreenLidDirectionQuestion);
            DialogResult dialogResult = directionInfoForm.ShowDialog();
            

            if (dialogResult == DialogResult.OK)
            {
                // Only an OK result changes the selection, and either way the dialog is disposed
                // afterwards.
                listbox.SelectedIndex = directionInfoForm.numberSelected;
                listbox.ChosenItem = directionInfoForm.numberSelected;
            }

            directionInfoForm.DisposeAndClose();
            
            
            

        }


        void NextButton_Pressed(object sender, EventArgs e)
        {

            // The same selected direction is written to excavator storage here and to
            // positionSystemStruct.LogoForward below.
            mainMenuForm.ex.StoreLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, (DirectionsFacing) listbox.ItemsAdded[listbox.SelectedIndex]);
            mainMenuForm.ex.StoreGNSSLogoDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            // Reads the serial number of the rover's Enu component and stores false as its
            // calibrated state for this excavator.
            mainMenuForm.ex.StoreBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssPositioning.GnssRoverComponent.Enu].SerialNumber, false);
            // Must run before GoToRightForm, which reads positionSystemStruct.LogoForward.
            mainMenuForm.gpsInformation.positionSystemStruct.LogoForward = (DirectionsFacing) listbox.ItemsAdded[listbox.SelectedIndex];
            this.GoToRightForm();
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch
            { }

            DisposeAndClose();

        }

        /// <summary>
        /// Picks NextForm without showing it; callers make it visible and then dispose this form.
        /// </summary>
        private void GoToRightForm()
        {
            // Asks the GNSS controller which connector directions are possible for the logo
            // direction in positionSystemStruct. It then checks whether the connector direction
            // stored for the current excavator is one of them.
            if (UsefulArrayMethods.Exists(mainMenuForm.GnssController.GetPossibleDirectionsConnectors(mainMenuForm.gpsInformation.positionSystemStruct.LogoForward), mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName)))
            {
                // With a fitting connector direction, digging-warning origins go to a
                // DiggingWarningsForm built from a fresh settings check, and every other origin
                // goes to EnterBuiltInSensorForm.
                switch (windowComeFrom)
                {
                    case WindowComeFrom.DiggingWarningWizard:
                    case WindowComeFrom.DiggingWarningSummary:

                        NextForm = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                        break;


                    default:

                        NextForm = new SensorSettings.EnterSensor.EnterBuiltInSensorForm(mainMenuForm);
                        break;
                }

            }
            else
            {
                // The stored connector direction no longer fits, so its set flag is cleared before
                // the user is sent to choose it again with the same origin and row index.
                mainMenuForm.ex.StoreGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, false);
                NextForm = new ConnectorsFacingZalriViaGNSSForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex);
            }


        }



        /// <summary>
        /// Back stores nothing, because GoToRightForm uses the LogoForward already in
        /// positionSystemStruct rather than the list selection.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.GoToRightForm();
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch { }

            DisposeAndClose();
        }


        /// <summary>
        /// Each handler is detached before its button is disposed, and the list box and buttons are
        /// disposed before the form closes.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (InfoButton != null)
            {
                InfoButton.Pressed -= new EventHandler(InfoButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (listbox != null)
            {
                listbox.Dispose();

            }
            if (InfoButton != null)
            {
                InfoButton.Dispose();
            }

            ZalriVia.UsefulCollectionClasses.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
