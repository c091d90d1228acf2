/*
 * Shows the radio correction settings of a navigation setup as a two-column list of labels and
 * values. It sends the user to the matching edit form for the chosen row. The settings struct
 * passed in is only read to fill the list, and each edit form receives it together with the row
 * index. When the system is ZalriVia GNSS with a Selvatro rover, an extra last row shows the
 * rover's own ignore setting. In wizard mode the back slot holds a Save button, which creates the
 * navigation setup and writes the settings before returning to the navigation setup list.
 */
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.Structs;
using TorlaLin.Controls;
using TorlaLin.Delegates;
using TorlaLin.Delegates.CurrentMenyDelegates;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Structs;
using TorlaLin.Text;
using System;
using System.ComponentModel;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
    public class ZalriViaGNSSBaszenlaLorSettingsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton DetailsButton;

        private TwoColumnListBox listBox;

        /// <summary>
        /// Source the setup is created with in wizard mode; it is also passed to the ignore form.
        /// </summary>
        private CorrectionSignalSource _correctionSignalSource;

        private string sNavigationSetupName;

        private bool bWizard;

        /// <summary>
        /// Values shown in the list and handed on to each edit form.
        /// </summary>
        private BaszenlaLorSettingsStruct baszenlaLorSettings;

        private bool bFromDiggingWarningsForm;

        private IContainer components;

        public ZalriViaGNSSBaszenlaLorSettingsForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            this.InitializeComponent();
            this.bWizard = bWizardIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNavigationSetupName = sSelectNameIncong;
            this._correctionSignalSource = correctionSignalSourceIncoming;
            this.baszenlaLorSettings = baszenlaLorSettingsIncoming;
            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            // Runs after the fields are set because the list is filled from baszenlaLorSettings.
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            if (this.bWizard)
            {
                // In wizard mode the back slot becomes a Save button. Pressing it runs
                // BackButton_Pressed, which saves the setup.
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            // The details button is an Edit button; its handler picks the edit form from the
            // selected row.
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_Settings + " " + this.mainMenuForm.allTextStrings.GPS_BaszenlaLor, "", this.mainMenuForm);
            InitalizeOneGPSListBox();
            this.listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rows are added as a label and then its value, which gives fixed indexes: 0 protocol, 1
        /// correction format, 2 ID, 3 frequency, 4 spacing, 5 forward setting, and 6 the ignore
        /// setting for Selvatro only. DetailsButton_Pressed relies on these positions.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Compability);
            this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetProtocol(this.baszenlaLorSettings.radioProtocol, this.mainMenuForm));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_CorrectionFormat);
            this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(this.baszenlaLorSettings.correctionSignal, this.mainMenuForm));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + this.mainMenuForm.allTextStrings.GPS_ID);
            // An ID of zero is shown as a localized label followed by (0); any other ID is shown
            // as its number.
            if (this.baszenlaLorSettings.ID == 0)
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.GPS_IdZeroIsAll + "(0)");
            }
            else
            {
                this.listBox.AddItemSecondColum(this.baszenlaLorSettings.ID.ToString());
            }
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Radio + " " + this.mainMenuForm.allTextStrings.GPS_Frequency);
            // The frequency text comes from sChannelFrequency through GetVeltebexFrequency, with
            // the megahertz suffix appended.
            this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(this.baszenlaLorSettings.sChannelFrequency) + AllTextStrings_NotNeedingTranslation.MegaHertz);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_FrequencySpacing);
            // Each of the four handled spacings gets a fixed kHz text. A value outside these cases
            // adds no second-column text for this row.
            switch (this.baszenlaLorSettings.enumChannelSpacing)
            {
                case ChannelSpacing.TwentyFivekHz:
                    this.listBox.AddItemSecondColum("25" + AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
                case ChannelSpacing.TwelwePointFivekHz:
                    this.listBox.AddItemSecondColum("12.5" + AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
                case ChannelSpacing.TwentykHz:
                    this.listBox.AddItemSecondColum("20" + AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
                case ChannelSpacing.Six350kHz:
                    this.listBox.AddItemSecondColum("6.25" + AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
            }
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection);
            // bForwardMessage is shown as Yes or No.
            if (this.baszenlaLorSettings.bForwardMessage)
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Navigation_Yes);
            }
            else
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Navigation_No);
            }

            // Ignorer Selvatro basemerker:
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm) && UsefulBoolMethods.IsSelvatro(this.mainMenuForm.GnssController.rover))
            {
                this.listBox.AddItem("Ignorer basemerke");

                // This value is read from the rover at display time, not from baszenlaLorSettings.
                if (this.mainMenuForm.GnssController.rover.GetGnssIgnoreReferenczenlaLorReceiverType())
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Navigation_Yes);
                }
                else
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Navigation_No);
                }
            }
            this.listBox.SelectedIndex = 0;
        }



        /// <summary>
        /// Repeating the Selvatro condition means the last row is treated as the ignore row only when
        /// that row was added. Without Selvatro, the last row is the forward setting and falls
        /// through to the general form. Row 2 opens the ID form. All other rows open the connection
        /// settings form with the selected index.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Tar brukeren til korrekt skjermbilde iht. valgt parameter
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm) && UsefulBoolMethods.IsSelvatro(this.mainMenuForm.GnssController.rover) && this.listBox.SelectedIndex == this.listBox.NumberOfItems - 1) // Siste parameter:
            {
                // Ignorer Selvatro basemerker
                new IgnoreReferenceReceiver(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex, this._correctionSignalSource, this.bWizard, this.baszenlaLorSettings, this.bFromDiggingWarningsForm) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else if (this.listBox.SelectedIndex == 2)
            {
                // The ID form is opened with wizard false and CorrectionSignalSource.Base,
                // whatever this form was given.
                new SetBaszenlaLorIDForm(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex, false, this.baszenlaLorSettings, ZalriVia.Enums.CorrectionSignalSource.Base, this.bFromDiggingWarningsForm) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                // Rows 0, 1, 3, 4 and 5 reach this branch. The selected index is passed on, and
                // wizard is passed as false.
                new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex, false, this.baszenlaLorSettings, this.bFromDiggingWarningsForm, false) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Settings are saved only in wizard mode. The setup is created under its name first,
            // and then the base settings are written under the same name; outside the wizard Back
            // saves nothing.
            if (this.bWizard)
            {
                this.mainMenuForm.ex.CreateNewNavigationSetup(this.sNavigationSetupName, this._correctionSignalSource, this.mainMenuForm);
                this.mainMenuForm.ex.WriteBaseSettings(this.sNavigationSetupName, this.baszenlaLorSettings);
            }
            // Both modes end on the navigation setup list, which is opened before this form is
            // disposed.
            new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarningsForm, true, false){Visible = true}.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Unsubscribes both handlers, then disposes the picture box, buttons and list box where
        /// they are not null, and closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disposes designer components when disposing is true, then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 638 by 455 client area with DPI scaling and scrolling enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = " ZalriViaGNSSBaszenlaLorSettingsForm";
            this.Text = " ZalriViaGNSSBaszenlaLorSettingsForm";
            base.ResumeLayout(false);
        }
    }
}
