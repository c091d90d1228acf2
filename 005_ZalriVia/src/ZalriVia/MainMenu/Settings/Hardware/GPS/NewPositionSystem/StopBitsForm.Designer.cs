using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ClassDefinitionsCE;
using ZalriVia.MainMenu.Belrobex;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class StopBitsForm : PositionSystemSetupForm
    {
        private IContainer components = null;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        OneColumnListBox listbox;
        StopBits[] StopBitsArray;
        private PositionSystemStruct posStruct;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion

        internal StopBitsForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            posStruct = posStructIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            switch (windowComeFrom)
            {
                case (WindowComeFrom.RegularWizard):
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        break;
                    }
                case (WindowComeFrom.Summary):
                case (WindowComeFrom.Enter):
                case (WindowComeFrom.DiggingWarningSummary):
                    {
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        break;
                    }
                case (WindowComeFrom.DiggingWarningWizard):
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            listbox = new OneColumnListBox((ZalriVia.GraphicClasses.ZalriViaForm)this, mainMenuForm.allTextStrings.GPS_StopBits, "", mainMenuForm);
            Possible_SerialPortSettingsClass.PossibleStopBits(out StopBitsArray);
            for (int x = 0; x < StopBitsArray.Length; x++)
            {
                listbox.AddItem(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(StopBitsArray[x]));
            }
            listbox.SelectedIndex = 0;
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            posStruct.serialPortSettings.stopBits = StopBitsArray[listbox.SelectedIndex];
            ZalriViaForm NextForm = new ZalriViaForm();

            if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                NextForm = new BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                switch (windowComeFrom)
                {
                    case (WindowComeFrom.Summary):
                    case (WindowComeFrom.DiggingWarningSummary):
                        {
                            NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                    case (WindowComeFrom.RegularWizard):
                    case (WindowComeFrom.DiggingWarningWizard):
                        {
                            NextForm = new DataBitsForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                    case (WindowComeFrom.Enter):
                        {
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                            NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            new TellThingsHaveBeenChosenForm(this, (ZalriViaForm)NextForm, this.mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                NextForm = new BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                switch (windowComeFrom)
                {
                    case (WindowComeFrom.Enter):
                        {
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                            NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                            break;
                        }
                    case (WindowComeFrom.Summary):
                    case (WindowComeFrom.DiggingWarningSummary):
                        {
                            NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                    case (WindowComeFrom.RegularWizard):
                    case (WindowComeFrom.DiggingWarningWizard):
                        {
                            NextForm = new BaudRateForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            NextForm.Visible = true; NextForm.Activate();
            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (listbox != null)
            {
                listbox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
