/*
 * Shows a read-only summary of a GNSS position system's settings and serves as the hub for editing
 * and saving them. Constructing it makes an automatic backup and flags changes for backup. It then
 * folds the incoming window origin into either the regular or the digging-warning summary variant,
 * so edit forms opened from here return as summary edits. The two-column list holds a brand row
 * plus, for brands other than ZalriVia_GNSS, six serial-port rows, and Edit maps the selected row
 * index to the form that edits that setting. Save fills in a projection for Norway, creates or
 * updates the stored system, and then opens either the digging warnings or the position systems
 * list.
 */
using System;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using TorlaLin.Enums;

using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;

using ZalriVia.Data.LocalStorage;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
    public class SummaryForm : PositionSystemSetupForm
    {
        private PictureBoxButton EditButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Rows are added in a fixed order that EditButton_Pressed relies on: 0 brand, 1 COM port,
        /// 2 NMEA format, 3 baud rate, 4 stop bits, 5 data bits, 6 parity.
        /// </summary>
        private TwoColumnListBox listBox;

        private PositionSystemStruct posStruct;

        private System.ComponentModel.IContainer components;

        public SummaryForm(MainMenuForm mainMenuFormIncoming,
                           PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,
                           int iSummaryEnterSelectedIndexIncoming,
                           PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // A backup named "Auto" is made every time this form is constructed, including each
            // time it is reopened after an edit, and before Save stores anything from this form.
            BackupManager.CreateBackup("Auto");
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            posStruct = posStructIncoming;

            // Wizard and summary origins collapse to Summary, and both digging-warning origins
            // collapse to DiggingWarningSummary. Enter matches no case, so windowComeFrom keeps
            // whatever value it already had.
            switch (windowComeFromIncoming)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.Summary:
                    windowComeFrom = WindowComeFrom.Summary;
                    break;
                case WindowComeFrom.DiggingWarningWizard:
                case WindowComeFrom.DiggingWarningSummary:
                    windowComeFrom = WindowComeFrom.DiggingWarningSummary;
                    break;
            }

            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);

            EditButton.Pressed += EditButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;

            var positionSystemString = "";

            switch (posStruct.typeOfPositionSystem)
            {
                case TypeOfPositionSystem.Single_GPS:
                    // "Enkelt GPS"
                    positionSystemString = mainMenuForm.allTextStrings.GPS_SingleGPS;
                    break;
                case TypeOfPositionSystem.Double_GPS:
                    // "Dobbelt GPS"
                    positionSystemString = mainMenuForm.allTextStrings.GPS_DoubleGPS;
                    break;
            }

            // The name is appended after a space. For a type that is neither single nor double
            // GPS, the title is just a space followed by the name.
            positionSystemString += " " + posStruct.Name;

            listBox = new TwoColumnListBox(this,
                positionSystemString,
                "",
                mainMenuForm);

            // The rows must be in place before the first one is selected below.
            InitalizeOneGPSListBox();

            listBox.SelectedIndex = 0;
        }

        private void InitalizeOneGPSListBox()
        {
            // Merke
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Brand);
            // Each label row is followed by its value for the second column; brand, NMEA format,
            // stop bits and parity are turned into display text through getStringsMethods.
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetGPSBrandString(posStruct.GNSSBrand));

            // Serial rows appear only for brands other than ZalriVia_GNSS, so for that brand the
            // list holds just one row.
            if (posStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
            {
                // "Koblings Porter"
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortsUsed);
                // The COM port name is shown as stored, while baud rate and data bits are shown
                // through ToString.
                listBox.AddItemSecondColum(posStruct.serialPortSettings.sComPortName);

                // "NMEA-format"
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfNMAstring);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetNMEAString(posStruct.NmeaFormat));

                // "Baudrate"
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaudRate);
                listBox.AddItemSecondColum(posStruct.serialPortSettings.iBaudRate.ToString());

                // "Stop-bits"
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_StopBits);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(posStruct.serialPortSettings.stopBits));

                // "Data-bits"
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_DataBits);
                listBox.AddItemSecondColum(posStruct.serialPortSettings.iDataBits.ToString());

                // "Paritet"
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_Parity);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetParityString(posStruct.serialPortSettings.parity));
            }
        }

        private void SetProjectionIfNecessary()
        {
            // Applies only when the country is Norway and current GPS information exists;
            // otherwise posStruct.sProjection is left as it is.
            if (mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.Norway &&
                mainMenuForm.gpsInformation != null)
            {
                // When the current system's projection is the literal "sNone", the fixed "Euref 89
                // UTM sone 32" string is written. Any other value is copied over from the current
                // system.
                if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == "sNone")
                {
                    posStruct.sProjection = "Euref 89 UTM sone 32";
                }
                else
                {
                    posStruct.sProjection = mainMenuForm.gpsInformation.positionSystemStruct.sProjection;
                }
            }
        }

        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // The projection is set before saving so that it is included in what is stored.
            SetProjectionIfNecessary();

            // The last argument is false when a system with this name already exists and true when
            // it does not. For example, a name already in the list is passed with false, and a new
            // name with true.
            if (ZalriVia.UsefulBoolMethods.DoesPositionSystemAlreadyExist(mainMenuForm, posStruct.Name))
            {
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
            }
            else
            {
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, true);
            }

            // A digging-warning summary returns to the digging warnings form. The excavator
            // settings check runs after the save above, so it sees the stored system.
            if (windowComeFrom == WindowComeFrom.DiggingWarningSummary)
            {
                var form2 = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                // Exceptions thrown while showing the form are swallowed so that this form still
                // closes.
                try
                {
                    form2.Visible = true;
                    form2.Activate();
                }
                catch
                {
                }
                DisposeAndClose();
                return;
            }

            var form = new PositionSystemsForm(mainMenuForm);
            form.Visible = true;
            form.Activate();

            DisposeAndClose();
        }

        private void EditButton_Pressed(object sender, System.EventArgs e)
        {
            var form = new ZalriViaForm();

            // The selected row index chooses the edit form and is passed on as its selected index.
            // For ZalriVia_GNSS only row 0 exists, and it opens the brand form. Any index outside
            // 0–6 leaves the empty ZalriViaForm created above to be shown.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    form = new PositionSystemBrandForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
                case 1:
                    form = new ComPortsUsedForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
                case 2:
                    form = new TypeOfNMEAForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
                case 3:
                    form = new BaudRateForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
                case 4:
                    form = new StopBitsForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
                case 5:
                    form = new DataBitsForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
                case 6:
                    form = new ParityForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                    break;
            }

            form.Visible = true;
            form.Activate();

            DisposeAndClose();
        }
        #region mandatory things that need to be in all forms
        public override void DisposeAndClose()
        {
            // Handlers are detached before the controls are disposed; the null checks cover
            // controls that were never created.
            if (EditButton != null)
            {
                EditButton.Pressed -= EditButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose, followed by the base form's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SummaryForm";
            this.Text = "SummaryForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
