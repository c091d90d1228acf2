/*
 * Shows the serial port settings of the currently selected position system and opens an edit form
 * for one of them. The constructor reloads that system from storage into
 * gpsInformation.positionSystemStruct, replacing what was held there. A two-column list then shows
 * five rows: port name, baud rate, stop bits, data bits and parity. View opens the edit form for
 * the selected row, passing the row index and the struct. Back returns to EnterPositionSystemForm.
 * The incoming index restores the highlighted row.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using System;
using System.ComponentModel;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
	public class SerialPortSettingsForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton DetailsButton;

		private TwoColumnListBox listBox;

		/// <summary>
		/// Row to highlight on opening, usually the row an edit form was opened from.
		/// </summary>
		private int iSelectedIndex;

		private IContainer components;

		public SerialPortSettingsForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iSelectedIndex = iSelectedIndexIncoming;
			// Must run before AddControlsAndCreateObjects, because the list rows are filled from
			// this struct.
			mainMenuForm.gpsInformation.positionSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm);
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
			DetailsButton.Pressed += DetailsButton_Pressed;
			// Becomes the system name, " - ", then the single or double GPS label. For any other
			// type it ends in " - " with an empty label.
			string name =string.Empty;
			switch (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem)
			{
			case TypeOfPositionSystem.Single_GPS:
				name = mainMenuForm.allTextStrings.GPS_SingleGPS;
				break;
			case TypeOfPositionSystem.Double_GPS:
				name = mainMenuForm.allTextStrings.GPS_DoubleGPS;
				break;
			}
			name = mainMenuForm.gpsInformation.positionSystemStruct.Name + " - " + name;
			listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_ComPortSettings, "", mainMenuForm);
			InitalizeOneGPSListBox();
			// An index the list rejects by throwing, for example 7 with five rows, falls back to
			// row 0.
			try
			{
				listBox.SelectedIndex = iSelectedIndex;
			}
			catch
			{
				listBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Row order here must match the cases in DetailsButton_Pressed: 0 port, 1 baud rate, 2
		/// stop bits, 3 data bits, 4 parity.
		/// </summary>
		private void InitalizeOneGPSListBox()
		{
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortsUsed);
			listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.sComPortName);
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaudRate);
			listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.iBaudRate.ToString());
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_StopBits);
			// Stop bits and parity are converted to display text by getStringsMethods, while baud
			// rate and data bits use ToString.
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.stopBits));
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_DataBits);
			listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.iDataBits.ToString());
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Parity);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetParityString(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.parity));
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
		    ZalriViaForm nextForm = new ZalriViaForm();
			// An index outside 0 to 4 leaves nextForm as a plain ZalriViaForm, which is still
			// shown. Each edit form receives the row index and the current struct.
			switch (listBox.SelectedIndex)
			{
			case 0:
				nextForm = new ComPortsUsedForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
				break;
			case 1:
				nextForm = new BaudRateForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
				break;
			case 2:
				nextForm = new StopBitsForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
				break;
			case 3:
				nextForm = new DataBitsForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
				break;
			case 4:
				nextForm = new ParityForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
				break;
			}
			nextForm.Visible = true;
			nextForm.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Passes 4 to EnterPositionSystemForm. Exceptions while showing it are caught, and this
		/// form still closes afterwards.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			EnterPositionSystemForm loc = new EnterPositionSystemForm(mainMenuForm, 4);
			try
			{
				loc.Visible = true;
				loc.Activate();
            }
			catch
			{
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Unsubscribes the handlers first, then disposes the picture box, buttons and list box,
		/// then closes the form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (DetailsButton != null)
			{
				DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}
			if (listBox != null)
			{
				listBox.Dispose();
			}
            UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Disposes designer components only when called with disposing true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(638, 455);
			Name = " SerialPortSettingsForm";
			Text = " SerialPortSettingsForm";
			ResumeLayout(false);
		}
	}
}
