/*
 * Lets the user pick which way the connectors of the built-in GNSS sensor face, offering only the
 * directions GnssController allows for the current LogoForward setting. The constructor stores the
 * navigation context and then builds the buttons and a list box, preselecting the direction
 * already stored for the current excavator. Next writes the chosen direction to the excavator
 * settings, marks the connector direction as set, records the built-in sensor as not calibrated
 * and copies the direction into the shared positionSystemStruct. Next and Back both open the form
 * picked by GoToRightForm and then close this one. Info opens a dialog whose OK result replaces
 * the selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using OpenNETCF.WindowsCE.Forms;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.DrawStringsMethods;
using ZalriVia.GraphicClasses.GridForms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.Pens;
using ZalriVia.GraphicClasses.PictureBoxMethods;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem {
	/// <summary>
	/// Step for choosing which way the connectors of the built-in GNSS unit face.
	/// </summary>
	internal class ConnectorsFacingZalriViaGNSSForm : PositionSystemSetupForm {

		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Back and Next are created by the switch on windowComeFrom in
        /// AddControlsAndCreateObjects, while Info is created for every origin.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton InfoButton;

        /// <summary>
        /// Items are DirectionsFacing values in the order GetPossibleDirectionsConnectors returns
        /// them, and every handler casts ItemsAdded entries back to DirectionsFacing.
        /// </summary>
        OneColumnListBox listbox;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )	{
            // Components are released only when disposing is true, and only if they were created,
            // so a null container does not throw.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}
			
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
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
	
        internal ConnectorsFacingZalriViaGNSSForm(
                MainMenuForm mainMenuFormIncoming, 
                WindowComeFrom windowComeFromIncoming,
                int iSummaryEnterSelectedIndexIncoming){

            // Required for Windows Form Designer support
            InitializeComponent();

            // These fields must be set before AddControlsAndCreateObjects runs, because the
            // drawing and the button switch read mainMenuForm and windowComeFrom.
            this.windowComeFrom = windowComeFromIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

			// Add your New controls to the form
			AddControlsAndCreateObjects();

		}

        internal override void AddControlsAndCreateObjects(){

            // Setting up window (border, minimize/maximize/close buttons)
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draw the form further
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            //---------------------------
            // Define some buttons
            switch (windowComeFrom) {
                // Wizard origins get wizard back and calculator next buttons, and summary-style
                // origins get a calculator-type save button and a regular back button.
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                break;

                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                break;
            }
            InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            //Declare if any of these buttons are pressed
            this.InfoButton.Pressed += new EventHandler(InfoButton_Pressed);
            // windowComeFrom must be one of the five values handled above, otherwise BackButton
            // and NextButton are still null here.
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            //----------------------------

            //Create the list box and fill it with the possible connector directions
            listbox = new OneColumnListBox(
                this, mainMenuForm.allTextStrings.GNSS_ConnectorsDirection, "", mainMenuForm);

            // The directions offered depend on which way the logo faces, as recorded in the shared
            // positionSystemStruct.
            DirectionsFacing[] directionsConnectorsPossible = 
                mainMenuForm.GnssController.GetPossibleDirectionsConnectors(
                mainMenuForm.gpsInformation.positionSystemStruct.LogoForward);

            listbox.AddItems(directionsConnectorsPossible);

            int iSelectedIndex = 0;
            // The stored direction is read twice, once to test whether it is offered and once to
            // find its index. Example: with three offered directions and the stored one second,
            // isToBeSelected is true and iSelectedIndex is 1, so it is both chosen and
            // highlighted; if it is not offered, ChosenItem is left alone.
            bool isToBeSelected = UsefulArrayMethods.Exists(
                directionsConnectorsPossible, 
                mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName));

            iSelectedIndex = UsefulArrayMethods.GetSelectedIndex(listbox.ItemsAdded,
                mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName));

            if (isToBeSelected)
                listbox.ChosenItem = iSelectedIndex;

            listbox.SelectedIndex = iSelectedIndex;

        }

        private void InfoButton_Pressed(object sender, EventArgs e) {
            // The dialog gets every offered direction and the highlighted one, and on OK its
            // numberSelected sets both the highlight and the chosen item, so it must index the
            // same list order.
            DirectionInfoForm directionInfoForm = new DirectionInfoForm (mainMenuForm, 
                UsefulEnumConverter.GetDirectionsFacing(listbox.ItemsAdded), 
                (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex],
                mainMenuForm.allTextStrings.GNSS_ConnectorsDirectionQuestion);


            DialogResult dResult = directionInfoForm.ShowDialog();
            if (dResult == DialogResult.OK) {
                listbox.SelectedIndex = directionInfoForm.numberSelected;
                listbox.ChosenItem = directionInfoForm.numberSelected;
            }
            // The dialog is disposed whatever result it returned.
            directionInfoForm.DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, System.EventArgs e) {
            // The direction, the direction-set flag and a false calibrated flag for the sensor
            // unit's serial number are all stored on every press, even when the chosen direction
            // did not change.
            mainMenuForm.ex.StoreConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName,
                (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex]);

            mainMenuForm.ex.StoreGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            mainMenuForm.ex.StoreBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.SensorUnit].SerialNumber, false);

            mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward =
                (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex];

            
            // GoToRightForm sets NextForm before it is shown, and any exception while showing it
            // is swallowed so that this form still closes.
            GoToRightForm();
             
            try {
                NextForm.Visible = true;
                NextForm.Activate();
            } catch { }
            DisposeAndClose();
        }

        private void GoToRightForm() {
            // Both digging warning origins return to DiggingWarningsForm built from a fresh
            // settings check, and every other origin goes to EnterBuiltInSensorForm.
            switch (windowComeFrom) {
                case WindowComeFrom.DiggingWarningWizard:
                case WindowComeFrom.DiggingWarningSummary:
			        NextForm = new DiggingWarningsForm(mainMenuForm,
				        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
			        break;
                default:
			        NextForm = new EnterBuiltInSensorForm(mainMenuForm);
			        break;
            }
        }


        void BackButton_Pressed(object sender, System.EventArgs e) {
            // Back takes the same route as Next but stores nothing.
            GoToRightForm();
             
            try {
                NextForm.Visible = true;
                NextForm.Activate();
            } catch { }
            DisposeAndClose();
        }

		/// <summary>
		/// If we dispose of a form without properly closing it any events we have associated with it are NOT removed
		/// causing users to be sent back to a form that was closed.
		/// Specifically I am getting the message "An unhandled exception of tytpe
		/// 'System.NullReferenceException' occurred in mscorlib.dll" if I dispose of a form without
		/// closing any button events that I assigned it.
		/// </summary>
        internal override void DisposeAndClose() {
            // Handlers are detached before the controls are disposed, and the form closes last;
            // the null checks cover controls that were never created.
            if ( BackButton != null )
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if ( NextButton != null )
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if ( InfoButton != null ) 
                InfoButton.Pressed -= new EventHandler(InfoButton_Pressed);


            if ( PictureBox_ZalriViaForm != null )
                PictureBox_ZalriViaForm.Dispose();
            if ( BackButton != null )
                BackButton.Dispose();
            if ( NextButton != null ) 
                NextButton.Dispose();
            if ( InfoButton != null ) 
                InfoButton.Dispose();
            if ( listbox != null )
                listbox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
	} //End of internal class ConnectorsFacingZalriViaGNSSForm : PositionSystemSetupForm
} //End of namespace

//End of ConnectorsFacingZalriViaGNSSForm.cs
