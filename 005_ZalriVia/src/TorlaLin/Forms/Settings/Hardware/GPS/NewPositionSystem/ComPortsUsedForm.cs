/*
 * Lists the serial port names present on the machine and stores the chosen one as the COM port in
 * the position struct, then routes onward. When no ports are found the list still shows a single
 * COM1 row, so the user always has something to pick. Belrobex mode overrides all routing and
 * sends both Next and Back to BelrobexSystemsForm. Otherwise the wizard goes forward to the
 * automatic-detection question, summary routes return to SummaryForm, and Enter saves the struct
 * before going back to the serial-port settings list.
 */
using System;
using System.IO.Ports;
using TorlaLin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Text;
using ZalriVia.GraphicClasses.VariousForms;


namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class ComPortsUsedForm : PositionSystemSetupForm
	{
		#region Components
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		
		private OneColumnListBox listbox;
		/// <summary>
		/// Position settings carried through the flow; only serialPortSettings.sComPortName is
		/// changed here.
		/// </summary>
		private PositionSystemStruct posStruct;
		
		#endregion
		
		public ComPortsUsedForm(MainMenu.MainMenuForm mainMenuFormIncoming,PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			InitializeComponent(); // The InitializeComponent() call is required for Windows Forms designer support.
			
			mainMenuForm = mainMenuFormIncoming;
			windowComeFrom = windowComeFromIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			posStruct = posStructIncoming;
			
			AddControlsAndCreateObjects();
		}
		
		#region Window methods
		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
			
			// Same button selection as the other setup forms: wizard routes get wizard buttons,
			// the remaining routes get a regular save and back pair.
			switch (windowComeFrom)
			{
				case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
					break;
				case PositionSystemSetupForm.WindowComeFrom.Summary:
				case PositionSystemSetupForm.WindowComeFrom.Enter:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);			
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
					break;
			}
			
			BackButton.Pressed += BackButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
			
			listbox = new OneColumnListBox(this,mainMenuForm.allTextStrings.GPS_ComPortsUsed,"",mainMenuForm);
			
			string[] allPorts;
			// GetPortNames reports the ports present at the moment the form is built, so a port
			// attached later appears only when the form is opened again.
			allPorts = SerialPort.GetPortNames();
			// With zero ports the array is replaced by one entry, so a machine with no serial
			// hardware still shows the single row COM1.
			if(allPorts.Length == 0)
			{
				allPorts = new string[]{"COM1"};
			}
			
			for (int i = 0; i < allPorts.Length; i++)
			{
				listbox.AddItem(allPorts[i]);
			}
			// The first row is preselected so Next starts with a valid port.
			if(allPorts.Length != 0)
			{
				listbox.SelectedIndex = 0;
			}
			else
			{
				listbox.DrawListBox();
			}
		}
		
		void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// An empty list stores an empty port name instead of reading a row.
			if (listbox.NumberOfItems > 0)
			{
				posStruct.serialPortSettings.sComPortName = listbox.ItemName(listbox.SelectedIndex);
			}
			else
			{
				posStruct.serialPortSettings.sComPortName = "";
			}
			
			// Default target that one of the branches below replaces; a route matching no case
			// leaves it as a plain ZalriViaForm.
			ZalriViaForm nextForm = new ZalriViaForm();
			
			// In Belrobex mode, every flow continues to BelrobexSystemsForm and the WindowComeFrom
			// routing is skipped.
			if(mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Belrobex)
			{
				nextForm = new MinoNix.BelrobexSystemsForm(mainMenuForm,iSummaryEnterSelectedIndex,posStruct);
			}
			else
			{
				switch (windowComeFrom)
				{
					case PositionSystemSetupForm.WindowComeFrom.Summary:
					case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
						nextForm = new SummaryForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
						break;
					case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
					case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
						// In the wizard the next step is AutomaticDetectionYesNoForm, which
						// receives the struct with the new port name.
						nextForm = new AutomaticDetectionYesNoForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,true,posStruct);
						break;
					case PositionSystemSetupForm.WindowComeFrom.Enter:
						// The Enter route saves the struct first, then returns to the serial-port
						// settings list for the same entry index.
						mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct,mainMenuForm,false);
						nextForm = new Settings.Hardware.GPS.EnterPositionSystemForms.SerialPortSettingsForm(mainMenuForm,iSummaryEnterSelectedIndex);
						break;
				}
			}
			// ItemName of the selected row gives the port string shown in the confirmation.
			new TellThingsHaveBeenChosenForm(this,nextForm,mainMenuForm,listbox.ItemName(listbox.SelectedIndex),mainMenuForm.allTextStrings.Navigation_Choose){Visible = true}.Activate();
		}

		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// Belrobex mode takes precedence over the entry route on Back too, so in that mode
			// Back and Next open the same form.
			if(mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Belrobex)
			{
				NextForm = new MinoNix.BelrobexSystemsForm(mainMenuForm,iSummaryEnterSelectedIndex,posStruct);
			}
			else
			{
				switch(windowComeFrom)
				{
					case PositionSystemSetupForm.WindowComeFrom.Enter:
						NextForm = new Settings.Hardware.GPS.EnterPositionSystemForms.SerialPortSettingsForm(mainMenuForm,iSummaryEnterSelectedIndex);
						break;
					case PositionSystemSetupForm.WindowComeFrom.Summary:
					case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
						NextForm = new SummaryForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
						break;
					case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
					case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
						// For Trimble, the wizard step before this one is GPSGlonassForm. For
						// other brands it is TypeOfPositionSystemForm, matching the forward
						// routing in CPOSBaszenlaLorForm.
						if(posStruct.GNSSBrand == GNSSBrand.Trimble)
						{
							NextForm = new GPSGlonassForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
						}
						else
						{
							NextForm = new TypeOfPositionSystemForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
						}
						break;
				}
			}
			// The previous form is shown before this one is disposed; the port choice is not
			// stored on Back.
			NextForm.Visible=true;
			NextForm.Activate();
			this.DisposeAndClose();
		}
		
		/// <summary>
		/// Detaches the handlers first, then disposes the picture box, buttons and list where they
		/// exist, and closes the form through CloseAndDispose last.
		/// </summary>
		public override void DisposeAndClose()
		{
			if(BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			
			if(NextButton != null)
				NextButton.Pressed -= NextButton_Pressed;
			
			if(PictureBox_ZalriViaForm!=null)
				PictureBox_ZalriViaForm.Dispose();
			if(BackButton!=null)
				BackButton.Dispose();
			if(NextButton!=null)
				NextButton.Dispose();
			if(listbox!=null)
				listbox.Dispose();
			
			
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#region Designer's code
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer setup only: 96 dpi autoscaling and a 638 by 455 client area; the list and
		/// buttons are added at runtime.
		/// </summary>
		private void InitializeComponent(){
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
		#endregion
	}
}
