/*
 * Lists the five serial port values held in a PositionSystemStruct, with each row showing a
 * translated label beside its current value. Edit opens the editor form that matches the selected
 * row, passing it the struct and the row index, and then disposes this form. Back writes the
 * struct through mainMenuForm.ex before returning to HardwareSettingsForm.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Controls;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Enums;
using TorlaLin.Text;
using ZalriVia.GNSS;
using static ZalriVia.UseFulDisposeMethods;
using ZalriVia.Business.Entities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.MinoNix
{
	/// <summary>
	/// Shows the serial port settings of the Belrobex position system. Each row opens its own
	/// editor, and Back saves the settings.
	/// </summary>
	public class BelrobexSystemsForm : ZalriViaForm
	{
		PictureBoxButton BackButton;
		PictureBoxButton DetailsButton;
		TwoColumnListBox listBox;
		int iSelectedIndex;
		/// <summary>
		/// Holds the port settings shown in the rows and written out by Back.
		/// </summary>
		PositionSystemStruct posStruct;
		private System.ComponentModel.IContainer components = null;

		#region StandardStuffForForms
		public BelrobexSystemsForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, PositionSystemStruct posStruct)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			this.posStruct = posStruct; 
			this.iSelectedIndex = iSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			// Draws the current machine mode text onto the form's graphics before the buttons and
			// the list are added.
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

			string sHeaderName = "";
			// The product name stays untranslated; only the settings label comes from the text
			// table.
			sHeaderName = "Belrobex " + mainMenuForm.allTextStrings.GPS_ComPortSettings; 


			listBox = new TwoColumnListBox(this, sHeaderName, "", mainMenuForm);
			InitalizeOneGPSListBox();

			// Five rows are always added, so row 0 always exists to be selected.
			listBox.SelectedIndex = 0;
		}

		private void InitalizeOneGPSListBox()
		{
			// Each AddItem is followed by AddItemSecondColum to fill that row's value column; the
			// row order here must match the cases in DetailsButton_Pressed.
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortsUsed);
			listBox.AddItemSecondColum(posStruct.serialPortSettings.sComPortName);
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaudRate);
			listBox.AddItemSecondColum(posStruct.serialPortSettings.iBaudRate.ToString());
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_StopBits);
			// Stop bits and parity are turned into display text through getStringsMethods, while
			// the numeric values simply use ToString.
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(posStruct.serialPortSettings.stopBits));
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_DataBits);
			listBox.AddItemSecondColum(posStruct.serialPortSettings.iDataBits.ToString());
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Parity);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetParityString(posStruct.serialPortSettings.parity));
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			ZalriViaForm sForm = new ZalriViaForm();
			// Each case passes WindowComeFrom.Enter and the row index, which here equals the case
			// number, for example 1 for the baud rate editor.
			switch (listBox.SelectedIndex)
			{
				case 0:
					sForm = new ComPortsUsedForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, posStruct);
					break;
				case 1:
					sForm = new BaudRateForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, posStruct);
					break;
				case 2:
					sForm = new StopBitsForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, posStruct);
					break;
				case 3:
					sForm = new DataBitsForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, posStruct);
					break;
				case 4:
					sForm = new ParityForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, posStruct);
					break;

			}
			sForm.Visible = true;
			sForm.Activate();
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// This form writes the struct only on Back; the Edit path does not write it here.
			mainMenuForm.ex.WriteBelrobexStruct(posStruct);
			HardwareSettingsForm sForm = new HardwareSettingsForm(mainMenuForm);
			sForm.Visible = true;
			sForm.Activate();
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Handlers are detached before the buttons are disposed; a new delegate for the same
			// method on the same instance compares equal, so it removes the one added earlier.
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (DetailsButton != null)
			{
				DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
			}
			// The form's drawing surface is disposed along with the controls, before the form
			// itself is closed.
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
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion 

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " BelrobexSystemsForm";
			this.Text = " BelrobexSystemsForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
