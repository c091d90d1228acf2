/*
 * Lets the user pick the NMEA message type for a position system being set up, with the list
 * depending on posStruct.gpsBrand and, for the Septentrio and Veltebex brands, on the position
 * system type. AddControlsAndCreateObjects fills the list, and NextButton_Pressed maps the
 * selected index back to an NMEA_Type through a switch of the same shape, so both must keep the
 * same item order. Next stores nmea_Type in posStruct, picks the following form and hands it to a
 * confirmation form. For the Enter origin, Next first stores the position system. Back returns to
 * the previous step without storing anything.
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

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem {
	/// <summary>
	/// Position system step for choosing the NMEA message type.
	/// </summary>
	internal class TypeOfNMEAForm : PositionSystemSetupForm {

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Which kind of button each becomes depends on windowComeFrom.
		/// </summary>
		PictureBoxButton BackButton;
		PictureBoxButton NextButton;

		OneColumnListBox listbox;

		/// <summary>
		/// Holds the position system settings gathered by earlier steps; this step sets nmea_Type
		/// and passes the whole value on to the next form.
		/// </summary>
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
	
		/// <summary>
		/// posStruct and the context must be stored before AddControlsAndCreateObjects, which reads
		/// gpsBrand and typeOfPositionSystem to fill the list.
		/// </summary>
		internal TypeOfNMEAForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)	{

			// Required for Windows Form Designer support
			InitializeComponent();

            this.posStruct = posStructIncoming;

            this.mainMenuForm = mainMenuFormIncoming;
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
                // Wizard origins get wizard back and calculator next buttons, and summary-style
                // origins get a regular save button and a regular back button.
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
            // windowComeFrom must be one of the five values handled above, otherwise both buttons
            // are still null when these subscriptions run.
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            //----------------------------

            //Create the list box and fill it with NMEA types
            listbox = new OneColumnListBox(
                this, mainMenuForm.allTextStrings.GPS_TypeOfNMAstring, "", mainMenuForm);

            // The item order in each case is the index order that NextButton_Pressed decodes.
            // Example: for Trimble, index 0 is PJK, 1 is PJK and HDT, and 2 is HDT and GGA.
            switch (posStruct.gpsBrand) {
                case GPSBrand.Septentrio:
                case GPSBrand.Veltebex:
                case GPSBrand.Veltebex_v1:
                    // For Septentrio and Veltebex with a position system type other than single or
                    // double, no item is added, yet index 0 is still selected below.
                    switch (posStruct.typeOfPositionSystem) {
                        case TypeOfPositionSystem.Single_GPS:
                            listbox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GGA);
                            break;
                        // Double gives two items, and index 0 maps to HRP_and_LLQ while index 1
                        // maps to HRP_and_GGA.
                        case TypeOfPositionSystem.Double_GPS:
                            listbox.AddItem(mainMenuForm.allTextStrings.GPS_HRP_and_LLQ);
                            listbox.AddItem(mainMenuForm.allTextStrings.GPS_HRP_and_GGA);
                            break;
                    }
                    break;
                // SelvaTro items are ordered as index 0 NP and MP, 1 GGA, 2 HDT and GGA, which
                // NextButton_Pressed relies on.
                case GPSBrand.SelvaTro:
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_NP_and_MP);
                    listbox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GGA);
                    listbox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA);
                    break;
                case GPSBrand.Trimble:
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_PJK);
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_PJK_and_HDT);
                    listbox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA);
                    break;
                // Any other brand gets seven entries, indexes 0 to 6, mapped one to one in
                // NextButton_Pressed, with the GGA data grid entry at index 2 becoming
                // NMEA_Type.GGA_Local.
                default:
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_LLQ);
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_PJK);
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_GGA_DataGRID);
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_ORP);
                    listbox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GGA);
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_PJK_and_HDT);
                    listbox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA);
                    break;
            }
            // Index 0 is selected even when no item was added.
            listbox.SelectedIndex = 0;
        }

        void NextButton_Pressed(object sender, EventArgs e) {
            // Disabling the form blocks further presses while the confirmation form is shown, and
            // nothing in this class enables it again.
            Enabled = false; 

            switch (posStruct.gpsBrand) {
                case GPSBrand.Septentrio:
                case GPSBrand.Veltebex:
                case GPSBrand.Veltebex_v1:
                    // Single always yields GGA whatever is selected, and any other position system
                    // type leaves nmea_Type unchanged.
                    switch (posStruct.typeOfPositionSystem) {
                        case TypeOfPositionSystem.Single_GPS:
                            posStruct.nmea_Type = NMEA_Type.GGA;
                            break;
                        case TypeOfPositionSystem.Double_GPS:
                            switch (listbox.SelectedIndex) {
                                case 0:
                                // An out-of-range index falls back to the first entry, as it does
                                // for SelvaTro and Trimble below.
                                default:
                                    posStruct.nmea_Type = NMEA_Type.HRP_and_LLQ;
                                    break;
                                case 1:
                                    posStruct.nmea_Type = NMEA_Type.HRP_and_GGA;
                                    break;
                            }
                            break;
                    }
                    break;
                // Example: SelectedIndex 2 gives HDT_and_GGA, and any index outside 0 to 2 falls
                // to NP_and_MP.
                case GPSBrand.SelvaTro:
                    switch (listbox.SelectedIndex) {
                        case 0:
                        default:
                            posStruct.nmea_Type = NMEA_Type.NP_and_MP;
                            break;
                        case 1:
                            posStruct.nmea_Type = NMEA_Type.GGA;
                            break;
                        case 2:
                            posStruct.nmea_Type = NMEA_Type.HDT_and_GGA;
                            break;
                    }
                    break;
                case GPSBrand.Trimble:
                    switch (listbox.SelectedIndex) {
                        case 0:
                        default:
                            posStruct.nmea_Type = NMEA_Type.PJK;
                            break;
                        case 1:
                            posStruct.nmea_Type = NMEA_Type.PJK_and_HDT;
                            break;
                        case 2:
                            posStruct.nmea_Type = NMEA_Type.HDT_and_GGA;
                            break;
                    }
                    break;
                default:
                    // Unlike the other brands, this switch has no default, so an index outside 0
                    // to 6 leaves nmea_Type as it was.
                    switch (listbox.SelectedIndex) {
                        case 0:
                            posStruct.nmea_Type = NMEA_Type.LLQ;
                            break;
                        case 1:
                            posStruct.nmea_Type = NMEA_Type.PJK;
                            break;
                        case 2:
                            posStruct.nmea_Type = NMEA_Type.GGA_Local;
                            break;
                        case 3:
                            posStruct.nmea_Type = NMEA_Type.ORP;
                            break;
                        case 4:
                            posStruct.nmea_Type = NMEA_Type.GGA;
                            break;
                        case 5:
                            posStruct.nmea_Type = NMEA_Type.PJK_and_HDT;
                            break;
                        case 6:
                            posStruct.nmea_Type = NMEA_Type.HDT_and_GGA;
                            break;
                    }
                    break;
            }

            // This placeholder is replaced for every WindowComeFrom value handled below. Any other
            // value would move on to an empty ZalriViaForm.
            ZalriViaForm NextForm = new ZalriViaForm();
            // Summary origins return to SummaryForm with the updated posStruct, wizard origins go
            // on to BaudRateForm, and Enter stores the position system before reopening
            // EnterPositionSystemForm.
            switch (windowComeFrom) {
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                break;
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    NextForm = new BaudRateForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;
                case WindowComeFrom.Enter:
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false); 
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                break;
			}

			// The confirmation form gets this form, the local NextForm, which hides the inherited
			// one used by Back, and the chosen item's name. Unlike Back, this handler neither
			// shows NextForm nor closes this form itself.
			TellThingsHaveBeenChosenForm tellChosenF = new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, 
                listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
			tellChosenF.Visible = true;
			
            tellChosenF.Activate();
        }

		void BackButton_Pressed(object sender, System.EventArgs e) {
            // Wizard origins go back to AutomaticDetectionYesNoForm with false and the current
            // posStruct, and the other origins return to where they came from.
            switch (windowComeFrom) {
                case WindowComeFrom.Enter:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                break;
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    NextForm = new AutomaticDetectionYesNoForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, false, posStruct);
                    break;
            }
            // Any exception while showing the previous form is swallowed so that this form still
            // closes.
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
	} //End of internal class TypeOfNMEAForm : PositionSystemSetupForm
} //End of namespace

//End of TypeOfNMEAForm.cs
