using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ClassDefinitionsCE;
using ZalriVia.MainMenu.Belrobex;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class SummaryForm : PositionSystemSetupForm
    {
        PictureBoxButton EditButton;
        PictureBoxButton NextButton;
        TwoColumnListBox listBox;
        PositionSystemStruct posStruct;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        internal SummaryForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            posStruct = posStructIncoming;
            WindowComeFrom comeFromIncoming = windowComeFromIncoming;
            switch (comeFromIncoming)
            {
                case (WindowComeFrom.RegularWizard):
                    this.windowComeFrom = WindowComeFrom.Summary;
                    break;
                case (WindowComeFrom.Summary):
                    this.windowComeFrom = WindowComeFrom.Summary;
                    break;
                case (WindowComeFrom.DiggingWarningWizard):
                    this.windowComeFrom = WindowComeFrom.DiggingWarningSummary;
                    break;
                case (WindowComeFrom.DiggingWarningSummary):
                    this.windowComeFrom = WindowComeFrom.DiggingWarningSummary;
                    break;
            }
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);;

            string stringToSend = "";
            switch (posStruct.typeOfPositionSystem)
            {
                case (TypeOfPositionSystem.Single_GPS):
                    {
                        stringToSend = mainMenuForm.allTextStrings.GPS_SingleGPS;
                        break;
                    }
                case (TypeOfPositionSystem.Double_GPS):
                    {
                        stringToSend = mainMenuForm.allTextStrings.GPS_DoubleGPS;
                        break;
                    }
            }
            stringToSend = stringToSend + " " + posStruct.Name;
            listBox = new TwoColumnListBox(this, stringToSend, "", mainMenuForm);
                InitalizeOneGPSListBox();
                listBox.SelectedIndex = 0;
        }

        private void InitalizeOneGPSListBox()
        {
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Brand);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetGPSBrandString(posStruct.gpsBrand));
            switch (posStruct.gpsBrand)
            {
                case (GPSBrand.ZalriVia_GNSS):
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.Country_Country);
                        listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCountryString(mainMenuForm.ex.ReadCountry(), mainMenuForm));
                        break;
                    }
                default:
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortsUsed);
                        listBox.AddItemSecondColum(posStruct.serialPortSettings.sComPortName);
                        listBox.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfNMAstring);
                        listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetNMEAString(posStruct.nmea_Type));
                        listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaudRate);
                        listBox.AddItemSecondColum(posStruct.serialPortSettings.iBaudRate.ToString());
                        listBox.AddItem(mainMenuForm.allTextStrings.GPS_StopBits);
                        listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(posStruct.serialPortSettings.stopBits));
                        listBox.AddItem(mainMenuForm.allTextStrings.GPS_DataBits);
                        listBox.AddItemSecondColum(posStruct.serialPortSettings.iDataBits.ToString());
                        listBox.AddItem(mainMenuForm.allTextStrings.GPS_Parity);
                        listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetParityString(posStruct.serialPortSettings.parity));
                        break;
                    }
            }
        }

        private void SetProjectionIfNecessary()
        {
            AvailableCountrys countryToExamine = mainMenuForm.ex.ReadCountry();
            switch (countryToExamine)
            {
                case (AvailableCountrys.Norway):
                    {
                        if (mainMenuForm.gpsInformation != null)
                        {
                            if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == "sNone")
                            {
                                posStruct.sProjection = "Euref 89 UTM sone 32";
                            }
                            else
                            {
                                posStruct.sProjection = mainMenuForm.gpsInformation.positionSystemStruct.sProjection;
                            }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            SetProjectionIfNecessary();
            if (UsefulBoolMethods.DoesPositionSystemAlreadyExist(mainMenuForm, posStruct.Name))
            {
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
            }
            else
            {
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, true);
            }
            switch (windowComeFrom)
            {
                case (WindowComeFrom.DiggingWarningSummary):
                    {
                        MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsWindow = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        try
                        {
                            diggingWarningsWindow.Visible = true; diggingWarningsWindow.Activate();
                        }
                        catch
                        {
                        }
                        DisposeAndClose();
                        break;
                    }
                default:
                    {
                        PositionSystemsForm NextForm = new PositionSystemsForm(mainMenuForm);
                        NextForm.Visible = true; NextForm.Activate();
                        DisposeAndClose();
                        break;
                    }
            }
        }

        void EditButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm NextForm = new ZalriViaForm();
            switch (listBox.SelectedIndex)
            {
                case (0):
                    {
                        NextForm = new PositionSystemBrandForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
                case (1):
                    {
                        if (posStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
                        {
                            NextForm = new CountryForm(mainMenuForm, listBox.SelectedIndex, true, windowComeFrom, posStruct);
                            break;
                        }
                        NextForm = new ComPortsUsedForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
                case (2):
                    {
                        NextForm = new TypeOfNMEAForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
                case (3):
                    {
                        NextForm = new BaudRateForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
                case (4):
                    {
                        NextForm = new StopBitsForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
                case (5):
                    {
                        NextForm = new DataBitsForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
                case (6):
                    {
                        NextForm = new ParityForm(mainMenuForm, windowComeFrom, listBox.SelectedIndex, posStruct);
                        break;
                    }
            }
            NextForm.Visible = true; NextForm.Activate();
            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            if (EditButton != null)
                EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);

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
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
