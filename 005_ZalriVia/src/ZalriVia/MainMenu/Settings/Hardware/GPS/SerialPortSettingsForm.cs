/*
 * Read-only view of the serial port settings of the current position system, shown as a two-column
 * list of port name, baud rate, stop bits, data bits and parity. The constructor reloads the
 * stored position system into the shared positionSystemStruct before the rows are filled from it.
 * The view button opens the edit screen for the selected row, passing that row's index and the
 * struct. The back button returns to EnterPositionSystemForm, and both paths close this form
 * afterwards.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class SerialPortSettingsForm : ZalriViaForm
    {
        // Members

        GraphicClasses.PictureBoxButton BackButton;
        GraphicClasses.PictureBoxButton DetailsButton;
        GraphicClasses.TwoColumnListBox listBox;
        /// <summary>
        /// Row to highlight when the form opens, supplied by the caller.
        /// </summary>
        private int iSelectedIndex;


        private System.ComponentModel.IContainer components = null;

        internal SerialPortSettingsForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
        {
          
                     
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndex = iSelectedIndexIncoming;

            // Replaces the in-memory positionSystemStruct with the saved one for the current
            // position system, so the rows and the edit screens start from stored values. This
            // must happen before AddControlsAndCreateObjects reads it.
            mainMenuForm.gpsInformation.positionSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositionSystem(), mainMenuForm);


            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Only a back button and a view button are created, so this screen has no save or next
            // step.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);


            string sbrand = "";

            // Only Single_GPS and Double_GPS map to a text, and any other type leaves that part of
            // the label empty.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem)
            {
                case TypeOfPositionSystem.Single_GPS:
                    sbrand = mainMenuForm.allTextStrings.GPS_SingleGPS;
                    break;

                case TypeOfPositionSystem.Double_GPS:
                    sbrand = mainMenuForm.allTextStrings.GPS_DoubleGPS;
                    break;
            }

            sbrand = mainMenuForm.gpsInformation.positionSystemStruct.Name + " - " + sbrand;
            // The list box must exist before InitalizeOneGPSListBox adds rows to it.
            listBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_ComPortSettings , "", mainMenuForm);
            this.InitalizeOneGPSListBox();



            // If setting the incoming index throws, the first row is selected instead.
            try
            {
                listBox.SelectedIndex = iSelectedIndex;
            }
            catch
            {
                listBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds five rows in a fixed order: 0 port, 1 baud rate, 2 stop bits, 3 data bits, 4
        /// parity. DetailsButton_Pressed relies on this order when it maps the selected index to an
        /// edit screen.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {

            // Each AddItem is followed by AddItemSecondColum for the value shown beside that
            // label.
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortsUsed);
            listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.sComPortName);

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaudRate);
            listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.iBaudRate.ToString());

      
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_StopBits);
            // Stop bits and parity are enum values turned into display text by getStringsMethods,
            // while the numeric fields use ToString.
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.stopBits));
         
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_DataBits);
            listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.iDataBits.ToString());

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Parity);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetParityString(mainMenuForm.gpsInformation.positionSystemStruct.serialPortSettings.parity));

        }




        /// <summary>
        /// Each edit screen gets the current row index so it can return to it. With no matching
        /// row, the plain ZalriViaForm is shown instead.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm detailsForm = new ZalriViaForm();

            // Every edit screen is opened with WindowComeFrom.Enter, the selected row index and
            // the shared positionSystemStruct.
            switch (listBox.SelectedIndex)
            {
                case 0:

                    detailsForm = new Settings.Hardware.GPS.NewPositionSystem.ComPortsUsedForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                    break;

                case 1:

                    detailsForm = new Settings.Hardware.GPS.NewPositionSystem.BaudRateForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                    break;

                case 2:

                    detailsForm = new Settings.Hardware.GPS.NewPositionSystem.StopBitsForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                    break;

                case 3:

                    detailsForm = new Settings.Hardware.GPS.NewPositionSystem.DataBitsForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                    break;

                case 4:

                    detailsForm = new Settings.Hardware.GPS.NewPositionSystem.ParityForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                    break;

                

            }

            // The new screen is made visible and activated before this form is disposed.
            detailsForm.Visible = true;
            detailsForm.Activate();
            this.DisposeAndClose();

        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns with a fixed row index of 4 rather than a stored one.
            EnterPositionSystemForm enterPositionSystemForm = new EnterPositionSystemForm(mainMenuForm, (4));
            
            // Exceptions while showing the previous screen are swallowed, and this form is closed
            // regardless.
            try
            {
                enterPositionSystemForm.Visible = true;
                enterPositionSystemForm.Activate();
            }
            catch { }
            DisposeAndClose();
        }


        /// <summary>
        /// Handlers are detached first, then the picture box, buttons and list box are disposed,
        /// and the form is closed last.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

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
            ZalriVia.UsefulCollectionClasses.UseFulDisposeMethods.CloseAndDispose(this);
        }

       






        /// <summary>
        /// components stays null, so only the base Dispose does any work.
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
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " SerialPortSettingsForm";
            this.Text = " SerialPortSettingsForm";


            this.ResumeLayout(false);

        }
        #endregion
    }

}
