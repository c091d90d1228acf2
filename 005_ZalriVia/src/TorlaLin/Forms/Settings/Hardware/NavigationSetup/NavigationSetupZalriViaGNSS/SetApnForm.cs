/*
 * Edits one cellular APN field (the APN, its user name or its password) on an on-screen keyboard.
 * The field is chosen by WhatToSet. The keyboard starts with the value stored for the current
 * positioning system. Save writes the edited text both to storage through mainMenuForm.ex and to
 * the in-memory cellConnection. Save and Back both reopen ApnSettingsForm with the index this form
 * was given. DisposeAndClose unhooks the button handlers before disposing the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using TorlaLin.GPS_Classes;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
	public class SetApnForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;
		private PictureBoxButton SaveButton;
		/// <summary>
		/// Holds the text being edited; Save reads its Text, so it must exist before either button
		/// can be pressed.
		/// </summary>
		private KeyBoard keyBoard;
		private WhatToSet whatToSet;
		/// <summary>
		/// Not used by this form; it is passed back unchanged to ApnSettingsForm on Save or Back.
		/// </summary>
		private int iSelectedIndexToReturn;
		private System.ComponentModel.IContainer components;
		public SetApnForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, WhatToSet whatToSetIncoming)
            {
			InitializeComponent();
			iSelectedIndexToReturn = iSelectedIndexIncoming;
			mainMenuForm = mainMenuFormIncoming;
			whatToSet = whatToSetIncoming;
			// mainMenuForm and whatToSet must be assigned first, because building the controls
			// reads both.
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_Frequency + AllTextStrings_NotNeedingTranslation.MegaHertz, Graphics_ZalriViaForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);

			// Each case preloads the keyboard from the stored value for whatever positioning
			// system is current now. Opening the form therefore shows the saved value, not an
			// empty field.
			switch (whatToSet)
			{
				case WhatToSet.Apn:
					keyBoard = new KeyBoard(this, mainMenuForm.ex.ReadApn(mainMenuForm.ex.ReadCurrentPositioningSystem()), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
					break;

				case WhatToSet.ApnUser:
					keyBoard = new KeyBoard(this, mainMenuForm.ex.ReadAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem()), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
					break;
				case WhatToSet.APnPassword:
					keyBoard = new KeyBoard(this, mainMenuForm.ex.ReadApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem()), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
					break;
				default:
					break;
			}
		}
		/// <summary>Designer support - do not modify</summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SetApnForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " SetApnForm";
			this.Text = " SetApnForm";
			this.ResumeLayout(false);
		}


		#region whatToSet enumeration
		[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum WhatToSet
		{
			Apn,
			APnPassword,
			ApnUser
		}
		#endregion
		/// <summary>
		/// Writes the same text to persistent storage and to gpsInformation's cellConnection. Code
		/// that reads the in-memory connection then sees the new value without reading storage
		/// again.
		/// </summary>
		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			switch (whatToSet)
			{
				case WhatToSet.Apn:
					// The positioning system is looked up again at save time, so the value is
					// stored under whichever system is current when Save is pressed.
					mainMenuForm.ex.WriteApn(mainMenuForm.ex.ReadCurrentPositioningSystem(), keyBoard.Text);
					mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = keyBoard.Text;
					break;

				case WhatToSet.ApnUser:
					mainMenuForm.ex.WriteAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem(), keyBoard.Text);
					mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = keyBoard.Text;
					break;

				case WhatToSet.APnPassword:
					mainMenuForm.ex.WriteApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem(), keyBoard.Text);
					mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = keyBoard.Text;
					break;

				default:
					break;
			}

			// The next form is shown and activated before this one is disposed, so a form is
			// always on screen during the switch.
			new ApnSettingsForm(mainMenuForm, iSelectedIndexToReturn) { Visible = true }.Activate();
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back discards the keyboard text; nothing is written.
			new ApnSettingsForm(mainMenuForm, iSelectedIndexToReturn) { Visible = true }.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Handlers are detached before the buttons are disposed. Each step is null-checked because
		/// buttons or keyboard may not have been created.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (SaveButton != null)
				SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (SaveButton != null)
				SaveButton.Dispose();

			if (keyBoard != null)
				keyBoard.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}
	}
}
