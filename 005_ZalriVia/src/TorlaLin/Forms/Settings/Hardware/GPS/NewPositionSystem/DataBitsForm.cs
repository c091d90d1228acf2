/*
 * Lets the user pick a serial data-bits value from the candidates supplied by
 * Possible_SerialPortSettingsClass and stores it in the position struct's serial settings. The
 * list rows are built from DataBitsArray in order, so the selected row index maps straight back
 * into that array. In Belrobex mode Next and Back both go to BelrobexSystemsForm. Otherwise the
 * wizard moves on to ParityForm and back to StopBitsForm, summary routes return to SummaryForm,
 * and Enter saves the struct before going back to the serial-port settings list.
 */
using System;
using TorlaLin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia;
using TorlaLin.GPS_Classes;
using TorlaLin.Text;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;




namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class DataBitsForm : PositionSystemSetupForm
	{
		#region Components
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		
		private OneColumnListBox listbox;
		/// <summary>
		/// Candidate data-bits values filled in AddControlsAndCreateObjects; row i of the list
		/// shows DataBitsArray[i].
		/// </summary>
		private int[] DataBitsArray;
		private PositionSystemStruct posStruct;		
		
		#endregion
		
		public DataBitsForm(MainMenu.MainMenuForm mainMenuFormIncoming,PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			InitializeComponent(); // The InitializeComponent() call is required for Windows Forms designer support.
			
			mainMenuForm = mainMenuFormIncoming;
			posStruct = posStructIncoming;
			windowComeFrom = windowComeFromIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			
			// Runs after every field is set, because building the buttons reads mainMenuForm and
			// windowComeFrom.
			AddControlsAndCreateObjects();
		}
		
		#region Window methods
		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
			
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
			
			listbox = new OneColumnListBox(this,mainMenuForm.allTextStrings.GPS_DataBits,"",mainMenuForm);
			
			// The out parameter fills DataBitsArray, and the loop below adds each value as text in
			// the same order.
			Possible_SerialPortSettingsClass.iPossibleDataBits(out DataBitsArray);
			
			for (int i = 0; i < DataBitsArray.Length; i++)
			{
				listbox.AddItem(DataBitsArray[i].ToString());
			}	
			
			// Row 0 is preselected regardless of the value already in posStruct, so saving without
			// changing the row stores the first candidate.
			listbox.SelectedIndex = 0;
		}
		
		void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// Index-based lookup: if the array held 7 and 8, choosing the second row would store
			// 8; the index stays in range because the rows were built from this array.
			posStruct.serialPortSettings.iDataBits = DataBitsArray[listbox.SelectedIndex];
			
			// Default target replaced by one of the branches below.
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
						// In the wizard this form sits between StopBitsForm and ParityForm.
						nextForm = new ParityForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
						break;
					case PositionSystemSetupForm.WindowComeFrom.Enter:
						// The Enter route saves the struct first, then returns to the serial-port
						// settings list for the same entry index.
						mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct,mainMenuForm,false);
						nextForm = new Settings.Hardware.GPS.EnterPositionSystemForms.SerialPortSettingsForm(mainMenuForm,iSummaryEnterSelectedIndex);
						break;
				}
			}
			// The confirmation shows the chosen value as text.
			new TellThingsHaveBeenChosenForm(this,nextForm,mainMenuForm,listbox.ItemName(listbox.SelectedIndex),mainMenuForm.allTextStrings.Navigation_Choose){Visible = true}.Activate();
		}
		
		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// Belrobex mode takes precedence over the entry route on Back as well.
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
						NextForm = new StopBitsForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
						break;
				}
			}
			
			// Back stores nothing, so the selected data bits are discarded.
			NextForm.Visible=true;
			NextForm.Activate();
			this.DisposeAndClose();
		}
		
		/// <summary>
		/// Detaches the handlers before disposing the picture box, buttons and list, then closes
		/// the form through CloseAndDispose.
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
		/// buttons are created at runtime.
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
