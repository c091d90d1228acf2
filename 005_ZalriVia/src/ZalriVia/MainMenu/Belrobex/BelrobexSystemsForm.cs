/*
 * Shows five serial port settings held in posStruct as label and value rows: port name, baud rate,
 * stop bits, data bits and parity. From there it hands control either to an editor form for one
 * setting or back to the hardware settings form. The constructor stores the main menu form and
 * posStruct before AddControlsAndCreateObjects builds the buttons and the list, because that
 * method reads both. The edit button passes posStruct and the row index to the matching editor,
 * then closes this form. The back button passes posStruct to ex.WriteBelrobexStruct before opening
 * HardwareSettingsForm.
 */
namespace ZalriVia.MainMenu.Belrobex
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.VariousForms;
    using ZalriVia.MainMenu.Settings.Hardware.GPS;
    using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
    using System;
    using System.Drawing;

    /// <summary>
    /// Shows the serial port settings of the Belrobex receiver as label and value rows, and opens an
    /// editor for the selected row. The settings travel between forms in posStruct.
    /// </summary>
    internal class BelrobexSystemsForm :ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private int iSelectedIndex;
        private TwoColumnListBox listBox;
        private PositionSystemStruct posStruct;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The field assignments come after InitializeComponent and before
        /// AddControlsAndCreateObjects, which reads mainMenuForm and posStruct and would fail if
        /// they were still unset.
        /// </summary>
        internal BelrobexSystemsForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, PositionSystemStruct posStruct)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.posStruct = posStruct;
            this.iSelectedIndex = iSelectedIndexIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // Applies the standard window layout, then draws the current machine mode onto the
            // form's graphics as its tracking label.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            string s = "";
            s = "Belrobex " + this.mainMenuForm.allTextStrings.GPS_ComPortSettings;
            // The list title is "Belrobex " followed by the localized COM port settings text; the
            // second string argument is passed empty.
            this.listBox = new TwoColumnListBox(this, s, "", this.mainMenuForm);
            this.InitalizeOneGPSListBox();
            // Selecting row 0 right after filling gives DetailsButton_Pressed a valid index to
            // switch on, even if the user never moves the selection.
            this.listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Each AddItem call is followed by the AddItemSecondColum call for the same setting,
        /// giving five rows in a fixed order that DetailsButton_Pressed depends on. Baud rate and
        /// data bits are shown with plain ToString, so a baud rate of 9600 appears as "9600" in row
        /// 1. Stop bits and parity are formatted through getStringsMethods.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_ComPortsUsed);
            this.listBox.AddItemSecondColum(this.posStruct.serialPortSettings.sComPortName);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_BaudRate);
            this.listBox.AddItemSecondColum(this.posStruct.serialPortSettings.iBaudRate.ToString());
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_StopBits);
            this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetStopBitsString(this.posStruct.serialPortSettings.stopBits));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_DataBits);
            this.listBox.AddItemSecondColum(this.posStruct.serialPortSettings.iDataBits.ToString());
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Parity);
            this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetParityString(this.posStruct.serialPortSettings.parity));
        }

        /// <summary>
        /// The case numbers follow the row order from InitalizeOneGPSListBox: 0 port, 1 baud rate,
        /// 2 stop bits, 3 data bits, 4 parity. Adding or reordering a row means changing both
        /// places. Each editor receives WindowComeFrom.Enter, the row index and posStruct, and is
        /// shown and activated before this form is closed.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm form = new ZalriViaForm();
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    form = new ComPortsUsedForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex, this.posStruct);
                    break;

                case 1:
                    form = new BaudRateForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex, this.posStruct);
                    break;

                case 2:
                    form = new StopBitsForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex, this.posStruct);
                    break;

                case 3:
                    form = new DataBitsForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex, this.posStruct);
                    break;

                case 4:
                    form = new ParityForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex, this.posStruct);
                    break;
            }
            form.Visible = true;
            form.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// posStruct is passed to ex.WriteBelrobexStruct before HardwareSettingsForm is opened and
        /// before this form is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.mainMenuForm.ex.WriteBelrobexStruct(this.posStruct);
            new ZalriVia.MainMenu.Settings.HardwareSettingsForm(this.mainMenuForm) { Visible = true}.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before their buttons are disposed. Every control is null-checked,
        /// so a form whose setup stopped early can still close. CloseAndDispose on the form itself
        /// runs last.
        /// </summary>
        internal override void DisposeAndClose()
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then lets the
        /// base form finish its own cleanup.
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
            // 
            // BelrobexSystemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " BelrobexSystemsForm";
            this.Text = " BelrobexSystemsForm";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
