/*
 * Asks which way the GNSS receiver's connectors face and stores the answer for the current
 * excavator. The offered directions come from GnssController based on the logo-forward direction
 * already in the live position struct, and the stored direction is marked as chosen when it is
 * among them. Next saves the direction, marks it as set, flags the built-in sensor for the
 * receiver's serial number as not calibrated and updates ConnectorForward in the live struct. An
 * Info button opens a picker dialog whose choice is copied back into the list. Back and Next both
 * route through GoToRightForm, so they reach the same form; only Next stores anything.
 */
using System;
using TorlaLin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.GPS_Classes;
using TorlaLin.Text;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class ConnectorsFacingZalriViaGNSSForm : PositionSystemSetupForm
	{
		#region Components
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		/// <summary>
		/// Details button that opens DirectionInfoForm; it is created on every entry route, unlike
		/// Back and Next, whose kind depends on windowComeFrom.
		/// </summary>
		private PictureBoxButton InfoButton;
		
		private OneColumnListBox listbox;
		
		#endregion
		
		/// <summary>
		/// No position struct is passed in; this form reads and writes
		/// mainMenuForm.gpsInformation.positionSystemStruct directly.
		/// </summary>
		public ConnectorsFacingZalriViaGNSSForm(MainMenu.MainMenuForm mainMenuFormIncoming,PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,int iSummaryEnterSelectedIndexIncoming)
		{
			InitializeComponent(); // The InitializeComponent() call is required for Windows Forms designer support.
			
			windowComeFrom = windowComeFromIncoming;
			mainMenuForm = mainMenuFormIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			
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
					// Non-wizard routes use the Calculator save-button type here.
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);			
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
					break;
			}
			#region Buttons
			InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm,this);
			
			InfoButton.Pressed += InfoButton_Pressed;
			BackButton.Pressed += BackButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
			#endregion
			listbox = new OneColumnListBox(this,mainMenuForm.allTextStrings.GNSS_ConnectorsDirection,"",mainMenuForm);
			
			// The candidate directions are derived from LogoForward, so a different logo direction
			// yields a different list.
			DirectionsFacing[] directions = mainMenuForm.GnssController.GetPossibleDirectionsConnectors(mainMenuForm.gpsInformation.positionSystemStruct.LogoForward);

			listbox.AddItems(directions);
			
			int index=0;
			// The stored direction for the current excavator is read twice: once to test whether
			// it is among the offered directions and once to find its row.
			bool exists = UsefulArrayMethods.Exists(directions,mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName));
			index = UsefulArrayMethods.GetSelectedIndex(listbox.ItemsAdded,mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName));
			// ChosenItem marks the stored value only when it is offered; SelectedIndex is set to
			// whatever GetSelectedIndex returned in either case.
			if(exists)
			{
				listbox.ChosenItem = index;
			}
			listbox.SelectedIndex = index;
		}
		
		void InfoButton_Pressed(object sender, System.EventArgs e)
		{
			// The dialog gets every offered direction plus the currently selected one, cast back
			// from the list's stored items.
			DirectionInfoForm directionInfoForm = new DirectionInfoForm(mainMenuForm,ZalriVia.UsefulEnumConverter.GetDirectionsFacing(listbox.ItemsAdded),(DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex],mainMenuForm.allTextStrings.GNSS_ConnectorsDirectionQuestion);
			
			// Only an OK result changes the list, setting both the selected and chosen row to the
			// dialog's pick; the dialog is disposed either way.
			if(directionInfoForm.ShowDialog() == DialogResult.OK)
			{
				listbox.SelectedIndex = directionInfoForm.numberSelected;
				listbox.ChosenItem = directionInfoForm.numberSelected;
			}
			directionInfoForm.DisposeAndClose();
		}
		
		void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// The selected item is cast back to DirectionsFacing, which holds because the list was
			// filled from GetPossibleDirectionsConnectors.
			mainMenuForm.ex.StoreConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName,(DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex]);
			mainMenuForm.ex.StoreGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName,true);
			// After a direction is saved, the built-in sensor for the rover's GNSS receiver serial
			// number is stored as not calibrated.
			mainMenuForm.ex.StoreBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.GnssReceiver].SerialNumber,false);
			
			// The live struct is updated as well as the stored excavator settings, so both hold
			// the same direction.
			mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward = (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex];

			GoToRightForm();
			try{
				NextForm.Visible = true;
				NextForm.Activate();
			}catch{}
			
			this.DisposeAndClose();
		}
		
		/// <summary>
		/// Digging-warning routes go to DiggingWarningsForm with a fresh settings check; every
		/// other route, wizard and summary included, goes to EnterBuiltInSensorForm.
		/// </summary>
		private void GoToRightForm()
		{
			switch(windowComeFrom)
			{
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
				case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
					NextForm = new Forms.Digging.DiggingWarningsForm(mainMenuForm,mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),String.Empty);
					break;
				default:
					NextForm = new Forms.Sensor.EnterSensor.EnterBuiltInSensorForm(mainMenuForm);
					break;
			}
		}
		
		/// <summary>
		/// Back discards the list choice but opens the same form Next would.
		/// </summary>
		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			GoToRightForm();
			try{
				NextForm.Visible = true;
				NextForm.Activate();
			}catch{}
			this.DisposeAndClose();
		}
		
		/// <summary>
		/// InfoButton is detached and disposed along with the other controls; CloseAndDispose
		/// closes the form last.
		/// </summary>
		public override void DisposeAndClose()
		{
			if(BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			
			if(NextButton != null)
				NextButton.Pressed -= NextButton_Pressed;
			if(InfoButton != null)
				InfoButton.Pressed -= InfoButton_Pressed;
			if(PictureBox_ZalriViaForm!=null)
				PictureBox_ZalriViaForm.Dispose();
			if(BackButton!=null)
				BackButton.Dispose();
			if(NextButton!=null)
				NextButton.Dispose();
			if(InfoButton!=null)
				InfoButton.Dispose();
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
		/// Designer setup only: 96 dpi autoscaling and a 638 by 455 client area.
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
