/*
 * Edits one field of an NTRIP caster entry, either its address or its port, through an on-screen
 * keyboard and then returns to ViewMountPointForm. The constructor stores the navigation context
 * first, because AddControlsAndCreateObjects reads it to decide which value the keyboard starts
 * with. Save copies the keyboard text into both the cellular settings struct and the caster
 * struct, writes the caster through mainMenuForm.ex.WriteCaster, and opens ViewMountPointForm with
 * the updated structs. Back opens the same form without writing anything. Either exit ends in
 * DisposeAndClose, which detaches the button handlers before disposing the controls and closing
 * this form.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class EditMountPointForm : ZalriViaForm
    {
        private IContainer components;

        private PictureBoxButton BackButton;

        private PictureBoxButton SaveButton;


        private CorrectionSignalSource cposOrBase;
        private string sNavigationSetupName;
        private bool bWizard;
        private KeyBoard keyBoard;
        private CellularSettingsStruct cellSettings;
        private bool bFromDiggingWarningsForm;
        private int iSelectedIndexToReturn;
        /// <summary>
        /// Working copy of the caster entry: Save writes the edit into it, persists it and hands it
        /// to the next form.
        /// </summary>
        private NTRIPCasterStruct mountPointStruct;
        private bool bCanBeChanged;
        /// <summary>
        /// Fixed for the form's lifetime; both setup and Save switch on it to choose the address or
        /// the port.
        /// </summary>
        private ValueToChange valueToChange;

        /// <summary>
        /// Selects the caster field being edited: the address text or the numeric port.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ValueToChange {IP, Port }

        internal EditMountPointForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource cposOrBaseIncoming, bool bWizardIncoming, CellularSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming, NTRIPCasterStruct casterStructIncoming, bool bCanBeChangedIncoming, ValueToChange valueToChangeIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            bCanBeChanged = bCanBeChangedIncoming;
            iSelectedIndexToReturn = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;
            cellSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            mountPointStruct = casterStructIncoming;
            valueToChange = valueToChangeIncoming;
            // Called last because it reads mainMenuForm, valueToChange, bWizard and
            // mountPointStruct, all assigned above.
            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            SaveButton.Pressed += SaveButton_Pressed;

            // Seeds the keyboard with the value being edited, so the user changes the current
            // value instead of typing it from scratch.
            switch (valueToChange)
            {
                case ValueToChange.IP:
                    keyBoard = new KeyBoard(this, mountPointStruct.sIpOrWebAddress, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    break;
                case ValueToChange.Port:
                    // In the wizard the port field always starts as "2101" whatever is stored;
                    // otherwise the stored number is shown, e.g. portNumber 8080 becomes "8080".
                    if (bWizard)
                    {
                        keyBoard = new KeyBoard(this, "2101", mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    }
                    else
                    {
                        keyBoard = new KeyBoard(this, mountPointStruct.portNumber.ToString(), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    }
                    break;
            }
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            switch (valueToChange)
            {
                case ValueToChange.IP:
                    // The address text is not checked: whatever the keyboard holds, an empty
                    // string included, goes into both structs.
                    cellSettings.IpAdress = keyBoard.Text;
                    mountPointStruct.sIpOrWebAddress = keyBoard.Text;
                    // Persisted before leaving, so the form opened next and the stored caster
                    // agree.
                    mainMenuForm.ex.WriteCaster(mountPointStruct);
                    ViewMountPointForm mountPointIP = new ViewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged);
                    mountPointIP.Visible = true;
                    mountPointIP.Activate();
                    DisposeAndClose();
                    break;
                case ValueToChange.Port:
                    // Only text that IsPortNumber accepts reaches Convert.ToInt64, e.g. "8080"
                    // becomes 8080L; nothing is written otherwise.
                    if (UsefulBoolMethods.IsPortNumber(keyBoard.Text))
                    {
                        // The cellular settings keep the port as text, while the caster struct
                        // keeps it as a long.
                        cellSettings.Port = keyBoard.Text;
                        mountPointStruct.portNumber = Convert.ToInt64(keyBoard.Text);
                        mainMenuForm.ex.WriteCaster(mountPointStruct);
                        ViewMountPointForm mountPointPort = new ViewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged);
                        mountPointPort.Visible = true;
                        mountPointPort.Activate();
                        DisposeAndClose();
                    }
                    else
                    {
                        // On rejection this form stays open under the error form, with the typed
                        // text still in the keyboard.
                        GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NotValid);
                        generalErrorForm.Visible = true;
                        generalErrorForm.Activate();
                    }
                    break;
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back drops the keyboard text; mountPointStruct and cellSettings pass on exactly as
            // they came in.
            ViewMountPointForm mountPoint = new ViewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged);
            mountPoint.Visible = true;
            mountPoint.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed. Each member is null-checked, so
        /// the method can also run when setup did not complete.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disposes the designer container, if one was created, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out at a 96 dpi baseline with a 638x455 client area and scales it by DPI.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = " EditMountPointForm";
            Text = " EditMountPointForm";
            ResumeLayout(false);
        }
    }
}
