/*
 * Offers a two-row choice of correction signal source in the position-system setup flow and routes
 * onward or back depending on how the flow was entered. The constructor stores the main menu,
 * entry route, summary/enter index and position struct before calling AddControlsAndCreateObjects,
 * which reads those fields, so that order must hold. Next writes the chosen source into posStruct
 * and hands it to the next form through TellThingsHaveBeenChosenForm. Back opens the previous form
 * directly and then disposes this one.
 */
using System;
using TorlaLin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Enums;
using TorlaLin.GPS_Classes;
using TorlaLin.Text;
using ZalriVia.GraphicClasses.VariousForms;


namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class CPOSBaszenlaLorForm : PositionSystemSetupForm
	{
		#region Components
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		
		private OneColumnListBox listbox;
		/// <summary>
		/// Position settings collected so far in the flow; this form changes only
		/// CorrectionSignalSource and passes the value to whichever form it opens.
		/// </summary>
		private PositionSystemStruct posStruct;	
		
		#endregion
		
		public CPOSBaszenlaLorForm(MainMenu.MainMenuForm mainMenuFormIncoming,PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			InitializeComponent(); // The InitializeComponent() call is required for Windows Forms designer support.
			
			posStruct = posStructIncoming;
			mainMenuForm = mainMenuFormIncoming;
			windowComeFrom = windowComeFromIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			
			AddControlsAndCreateObjects();
		}
		
		#region Window methods
		public override void AddControlsAndCreateObjects()
		{
			// Window settings and the tracking header are drawn before any control is added.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
			
			// Wizard entries get wizard-style back and next buttons; Summary, Enter and
			// DiggingWarningSummary put a save button in the Next slot with a regular back button.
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
			
			// Row order matters: NextButton_Pressed maps row 0 and row 1 to enum values by
			// position, so adding or reordering rows here must be mirrored there.
			listbox = new OneColumnListBox(this,mainMenuForm.allTextStrings.GPS_TypeOfCorrection,"",mainMenuForm);
			
			listbox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor);
			listbox.AddItem(AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
			
			// Preselecting row 0 gives Next a valid selection even if the user never touches the
			// list.
			listbox.SelectedIndex = 0;
		}
		
		void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// Row 0 stores Base and row 1 stores CPOS; any other index leaves the source as it
			// was.
			switch (listbox.SelectedIndex)
			{
				case 0:
					posStruct.CorrectionSignalSource = CorrectionSignalSource.Base;
					break;
				case 1:
					posStruct.CorrectionSignalSource = CorrectionSignalSource.CPOS;	
					break;
			}
			switch (windowComeFrom)
			{
				case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
					// In the wizard, Trimble receivers go on to GPSGlonassForm and every other
					// brand goes straight to ComPortsUsedForm, whose Back button mirrors this
					// branch.
					if(posStruct.GNSSBrand == GNSSBrand.Trimble)
					{
						NextForm = new GPSGlonassForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
					}
					else
					{
						NextForm = new ComPortsUsedForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
					}
					break;
				case PositionSystemSetupForm.WindowComeFrom.Summary:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
					NextForm = new SummaryForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
					break;
				// From Enter the struct is saved before returning to the edit list, so the change
				// is stored without passing through the summary.
				case PositionSystemSetupForm.WindowComeFrom.Enter:
					mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct,mainMenuForm,false);
					NextForm = new EnterPositionSystemForm(mainMenuForm,iSummaryEnterSelectedIndex);
					break;
			}
			// The confirmation form receives this form, the next form and the chosen row's text;
			// this handler does not itself close this form.
			new TellThingsHaveBeenChosenForm(this,NextForm,mainMenuForm,listbox.ItemName(listbox.SelectedIndex),mainMenuForm.allTextStrings.Navigation_Choose){Visible = true}.Activate();
		}
		
		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			switch(windowComeFrom)
			{
				case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
					// Back never writes the selection, so the row choice is discarded.
					NextForm = new TypeOfPositionSystemForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
					break;
				case PositionSystemSetupForm.WindowComeFrom.Enter:
					NextForm = new EnterPositionSystemForm(mainMenuForm,iSummaryEnterSelectedIndex);
					break;
				case PositionSystemSetupForm.WindowComeFrom.Summary:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
					NextForm = new SummaryForm(mainMenuForm,windowComeFrom,iSummaryEnterSelectedIndex,posStruct);
					break;
			}
			// Any exception raised while showing the previous form is swallowed, and this form is
			// closed regardless.
			try{
				NextForm.Visible=true;
				NextForm.Activate();
			}catch{}
			this.DisposeAndClose();
		}
		
		/// <summary>
		/// Handlers are detached before the controls are disposed, each step checks for null
		/// because a control may not have been created, and CloseAndDispose closes the form last.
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
		/// Designer setup only: DPI autoscaling at 96 dpi and a 638 by 455 client area; every
		/// visible control is added later in AddControlsAndCreateObjects.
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
