/*
 * Lets the user edit one field of an NTRIP caster entry, either its IP or web address or its port,
 * on the on-screen keyboard. The constructor stores the caller's navigation context and calls
 * AddControlsAndCreateObjects, which puts the chosen field's current value into the keyboard. Save
 * checks the text where needed, puts it into both the cellular settings and the caster entry, and
 * writes the entry through mainMenuForm.ex.WriteCaster. Save and Back both return to a new
 * ViewMountPointForm built from the same context fields, and DisposeAndClose then tears this form
 * down.
 */
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.Structs;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
	public class EditMountPointForm : ZalriViaForm
	{
        /// <summary>
        /// Picks the single caster field this form edits, which sets both the keyboard's starting
        /// text and the branch Save takes.
        /// </summary>
        [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
		public enum ValueToChange : int
		{
			IP,
			Port
		}

		private PictureBoxButton BackButton;

        private PictureBoxButton SaveButton;

		private CorrectionSignalSource _correctionSignalSource;

		private string sNavigationSetupName;

		private bool bWizard;

		private KeyBoard keyBoard;

		private CellularSettingsStruct cellSettings;

		private bool bFromDiggingWarningsForm;

		/// <summary>
		/// Used only to hand the row index back to ViewMountPointForm on every exit.
		/// </summary>
		private int iSelectedIndexToReturn;

		private NTRIPCasterStruct mountPointStruct;

		/// <summary>
		/// Only passed on to ViewMountPointForm; this form does not act on it.
		/// </summary>
		private bool bCanBeChanged;

		private EditMountPointForm.ValueToChange valueToChange;

		private IContainer components;

		public EditMountPointForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, CellularSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming, NTRIPCasterStruct casterStructIncoming, bool bCanBeChangedIncoming, EditMountPointForm.ValueToChange valueToChangeIncoming)
		{
            this.InitializeComponent();
			this.bWizard = bWizardIncoming;
			this.bCanBeChanged = bCanBeChangedIncoming;
			this.iSelectedIndexToReturn = iSelectedIndexIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.sNavigationSetupName = sSelectNameIncong;
			this._correctionSignalSource = correctionSignalSourceIncoming;
			this.cellSettings = baszenlaLorSettingsIncoming;
			this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
			this.mountPointStruct = casterStructIncoming;
			this.valueToChange = valueToChangeIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Both handlers are detached again in DisposeAndClose before the buttons are disposed.
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);
			// For IP the keyboard starts with the stored address. For Port it starts with the
			// fixed text "2101" in wizard mode and with the stored portNumber otherwise. Any other
			// enum value leaves keyBoard null, which DisposeAndClose allows.
			switch (this.valueToChange)
			{
			case EditMountPointForm.ValueToChange.IP:
				keyBoard = new KeyBoard(this, mountPointStruct.sIpOrWebAddress, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
				return;
			case EditMountPointForm.ValueToChange.Port:
				if (bWizard)
				{
					keyBoard = new KeyBoard(this, "2101", this.mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
					return;
				}
				keyBoard = new KeyBoard(this, mountPointStruct.portNumber.ToString(), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
				return;
			default:
                return;
			}
		}

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			switch (this.valueToChange)
			{
			case EditMountPointForm.ValueToChange.IP:
				{
					// The IP text is not checked; it is stored as typed and the caster entry is
					// written before the view form is built.
					cellSettings.IpAdress = keyBoard.Text;
					mountPointStruct.sIpOrWebAddress = keyBoard.Text;
					mainMenuForm.ex.WriteCaster(mountPointStruct);
					// The view form is given CorrectionSignalSource.CPOS here, not the stored
					// _correctionSignalSource.
					new ViewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged)
					{
                        Visible = true
					}.Activate();

                    DisposeAndClose();
					return;
				}
			case EditMountPointForm.ValueToChange.Port:
                // IsPortNumber has to pass before Convert.ToInt64 runs. The port is then kept as
                // text in cellSettings and as a long in the caster entry.
                if (UsefulBoolMethods.IsPortNumber(keyBoard.Text))
				{
					cellSettings.Port = keyBoard.Text;
					mountPointStruct.portNumber = Convert.ToInt64(keyBoard.Text);
					mainMenuForm.ex.WriteCaster(mountPointStruct);
					new ViewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged)
					{
                        Visible = true
					}.Activate();
					DisposeAndClose();
					return;
				}
				// For text that is not a valid port, an error form opens with this form as its
				// owner. This form is not closed, so the user can try again.
				new GeneralErrorForm(this, ErrorState.NotValid)
				{
					Visible = true
				}.Activate();
				return;
			default:
                return;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back ignores the keyboard text: nothing is written, and the view form gets the
			// settings as this form received them.
			new ViewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged)
			{
                Visible = true
			}.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Each step checks for null. Handlers come off before their buttons are disposed, and the
		/// shared helper closes and disposes the form last.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (SaveButton != null)
				SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);

			if (base.PictureBox_ZalriViaForm != null)
                base.PictureBox_ZalriViaForm.Dispose();
            if (this.BackButton != null)
				BackButton.Dispose();
			if (this.SaveButton != null)
				this.SaveButton.Dispose();
			if (this.keyBoard != null)
				this.keyBoard.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// InitializeComponent never creates components, so in practice only the base disposal
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " EditMountPointForm";
            this.Text = " EditMountPointForm";
            this.ResumeLayout(false);

        }
	}
}
