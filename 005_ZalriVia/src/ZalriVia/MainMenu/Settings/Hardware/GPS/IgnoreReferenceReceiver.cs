/*
 * A yes/no screen for the GNSS setting that ignores the base/reference receiver, reachable from
 * either the base settings or the cellular settings. Each constructor stores its own settings
 * struct and records in windowComeFrom which path opened the form. Setup shows a modal notice,
 * then builds a one-row yes/no table whose starting value is read from the rover. No separate save
 * step exists: pressing Back applies the row's value to the rover where supported, writes it into
 * the settings for the originating path, persists those settings and reopens that path's settings
 * form. DisposeAndClose then detaches the handler and disposes the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class IgnoreReferenceReceiver : ZalriViaForm
    {
        /// <summary>
        /// Chooses which settings struct is updated and which settings form is reopened when the
        /// user leaves.
        /// </summary>
        private enum WindowComeFrom { cellsettings, basesettings }

        private PictureBoxButton BackButton;


        private YesNoTabelClass yesNoTabelClass;
        private CPOS_OR_BASE cposOrBase;
        private string sNavigationSetupName;
        private bool bWizard;
        /// <summary>
        /// Only one of baszenlaLorSettings and cellSettings is filled, depending on which
        /// constructor ran; the other keeps its default.
        /// </summary>
        private BaszenlaLorSettingsStruct baszenlaLorSettings;
        private bool bFromDiggingWarningsForm;
        private int iSelectedIndexToReturn;
        private WindowComeFrom windowComeFrom;
        private CellularSettingsStruct cellSettings;

        private IContainer components;

        /// <summary>
        /// Entry from the base settings screen.
        /// </summary>
        internal IgnoreReferenceReceiver(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CPOS_OR_BASE cposOrBaseIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            iSelectedIndexToReturn = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;
            baszenlaLorSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            windowComeFrom = WindowComeFrom.basesettings;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from the cellular settings screen.
        /// </summary>
        internal IgnoreReferenceReceiver(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CPOS_OR_BASE cposOrBaseIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            iSelectedIndexToReturn = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;
            cellSettings = cellSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            windowComeFrom = WindowComeFrom.cellsettings;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            // ShowDialog blocks, so the table below is built only after the user dismisses this
            // notice with OK.
            MessageBoxDP mess = new MessageBoxDP(mainMenuForm, "Ignorer merket på basestasjon. Vil forbedre RTK-fix hvis den er ustabil på grunn av ikke helt kompatible GLONASS-meldinger.\n\nDenne innstillingen bør ikke endres uten nærmere avtale med Sytedor & Jaltetix AS!", MessageBoxDP.Buttons.OK);
            mess.ShowDialog();

            yesNoTabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes,
                                                  mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
            

            // Row 0 starts from the rover's current setting, not from the struct passed in, so it
            // shows what the receiver reports.
            yesNoTabelClass.AddItem("Ignorer basemerke", mainMenuForm.GnssController.rover.GetGnssIgnoreReferenczenlaLorReceiverType());

            
            yesNoTabelClass.DrawListBox();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Only a Selvatro rover is sent the new value. Other receivers only have it stored in
            // settings.
            if (UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover))
            {
                // Index 0 is the single row added during setup.
                mainMenuForm.GnssController.rover.SetGnssIgnoreReferenczenlaLorReceiverType(yesNoTabelClass.ReturnItemBool(0));
            }
            // The branch must match the constructor that was used, since only that path's struct
            // holds valid data.
            switch (windowComeFrom)
            {
                case WindowComeFrom.basesettings:

                    // The base variant updates and writes the shared baseSettings. The struct
                    // passed into the constructor is handed back to the next form with the new value.
                    baszenlaLorSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
                    // The shared base settings are updated and then written under the current
                    // navigation setup name.
                    mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
                    mainMenuForm.ex.WriteBaseSettings(sNavigationSetupName, mainMenuForm.gpsInformation.positionSystemStruct.baseSettings);
                    ZalriViaGNSSBaszenlaLorSettingsForm baszenlaLorSettingsForm =
                        new ZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, cposOrBase, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm);
                    baszenlaLorSettingsForm.Visible = true;
                    baszenlaLorSettingsForm.Activate();
                    DisposeAndClose();
                    break;
                case WindowComeFrom.cellsettings:
                    // The local struct and the shared cellular settings both receive the value,
                    // but it is the local struct that is written next.
                    cellSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
                    mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
                    // Written before the cellular settings form opens, so that form starts from
                    // the stored value.
                    mainMenuForm.ex.WriteCelluarSettings(sNavigationSetupName, cellSettings);
                    ZalriViaGNSSCellularSettingsForm cellularSettingsForm =
                        new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, cposOrBase, bWizard, cellSettings, bFromDiggingWarningsForm);
                    cellularSettingsForm.Visible = true;
                    cellularSettingsForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Removes the handler before disposing the button; the yes/no table is disposed along with
        /// it before the form closes.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (yesNoTabelClass != null)
            {
                yesNoTabelClass.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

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
            Name = " IgnoreReferenceReceiver";
            Text = " IgnoreReferenceReceiver";
            ResumeLayout(false);
        }
    }
}
