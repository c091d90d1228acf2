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

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem {
	/// <summary>
	/// Position system step for choosing the satellite system.
	/// </summary>
	internal class GPSGlonassForm : PositionSystemSetupForm {

		private System.ComponentModel.IContainer components;

		PictureBoxButton BackButton;
		PictureBoxButton NextButton;

		OneColumnListBox listbox;

        private PositionSystemStruct posStruct;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )	{
			if ( disposing )
			{
				if(components != null)
				{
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
	
        internal GPSGlonassForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming) {

            // Required for Windows Form Designer support
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.posStruct = posStructIncoming;
            this.windowComeFrom = windowComeFromIncoming;
		    this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

			// Add your New controls to the form
			AddControlsAndCreateObjects();
		}

        internal override void AddControlsAndCreateObjects() {

            // Setting up window (border, minimize/maximize/close buttons)
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draw the form further
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            //---------------------------
            // Define some buttons
            switch (windowComeFrom) {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                break;

                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                break;
            }
            //Declare if any of these buttons are pressed
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            //----------------------------

            //Create the list box and fill it with satellite systems
            listbox = new OneColumnListBox(
                this, mainMenuForm.allTextStrings.GPS_TypeOfSatelliteSystem, "", mainMenuForm);
            // The order must match NextButton_Pressed, with index 0 as GPS and index 1 as Glonass
            // and GPS.
            listbox.AddItem("GPS");
            listbox.AddItem(mainMenuForm.allTextStrings.GPS_GlonassAndGPS);
            // GPS is preselected, so pressing Next straight away stores GPS.
            listbox.SelectedIndex = 0;
        }

        void NextButton_Pressed(object sender, EventArgs e) {
            // The list holds only two items, GPS and Glonass with GPS, so the index 2 case for
            // Glonass alone can only be reached if a third item is added in
            // AddControlsAndCreateObjects.
            switch (listbox.SelectedIndex) {
                case 0:
                    posStruct.gps_Or_Glonass = GPS_Or_Glonass.GPS;
                    break;
                case 1:
                    posStruct.gps_Or_Glonass = GPS_Or_Glonass.Glonass_and_GPS;
                    break;
                case 2:
                    posStruct.gps_Or_Glonass = GPS_Or_Glonass.Glonass;
                    break;
            }

            // In the wizard, the next step is the COM port step. From the summary, the form
            // returns with the updated posStruct. From the stored list, the form saves first.
            switch (windowComeFrom) {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    NextForm = new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                break;
                case WindowComeFrom.Enter:
                    // The third argument is false, as it is in the NMEA step.
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                break;
			}

			// Here the form is not disabled before the confirmation form opens, unlike
			// TypeOfNMEAForm.
			TellThingsHaveBeenChosenForm tellChosenF = new TellThingsHaveBeenChosenForm(this, 
                NextForm, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
			tellChosenF.Visible = true;

            tellChosenF.Activate();
        }

		void BackButton_Pressed(object sender, System.EventArgs e) {
            switch (windowComeFrom) {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    // In the wizard, the step before this one is the CPOS base station step.
                    NextForm = new CPOSBaszenlaLorForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                break;
                case WindowComeFrom.Enter:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                break;
            }
            // Navigation failures are ignored so that DisposeAndClose still runs.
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
            if ( BackButton != null )
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if ( NextButton != null )
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);


            if ( PictureBox_ZalriViaForm != null )
                PictureBox_ZalriViaForm.Dispose();
            if ( BackButton != null )
                BackButton.Dispose();
            if ( NextButton != null ) 
                NextButton.Dispose();
            if ( listbox != null )
                listbox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
	} //End of internal class GPSGlonassForm : PositionSystemSetupForm
} //End of namespace

//End of GPSGlonassForm.cs
