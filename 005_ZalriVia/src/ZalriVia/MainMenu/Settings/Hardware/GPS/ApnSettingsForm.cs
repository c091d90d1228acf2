/*
 * Shows and edits the cellular APN, APN user name and APN password stored for the current
 * positioning system, in a three-row, two-column list. The SIM button looks up all three values
 * from the stored country and the cellular service provider name reported by the rover. It writes
 * them to storage through mainMenuForm.ex and also into the in-memory cellConnection of the
 * position system struct. The view button opens SetApnForm for the selected row and closes this
 * form. Back queues SetGPS on the thread pool to apply GNSS settings or open an internet
 * connection, shows a wait message, and then moves on to EnterPositionSystemForm or to an error
 * form.
 */
using System;
using System.Threading; 
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.Structs;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.GPS;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class ApnSettingsForm : TorlaLin.Forms.ZalriViaForm
    {
        TorlaLin.Controls.PictureBoxButton BackButton, DetailsButton, RefreshButton;
        TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
        /// <summary>
        /// Row to select when the form opens; it is also handed to EnterPositionSystemForm when
        /// leaving through Back.
        /// </summary>
        private int iSelectedIndexToReturn; 
        private SetApnForm setApn;
        /// <summary>
        /// Written by BackButton_Pressed just before SetGPS is queued and read by SetGPS on the
        /// worker thread: false when no internet/RAS connection was seen, true when one was.
        /// </summary>
        private bool bForceRestart;
        internal ApnSettingsForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
        {
            InitializeComponent(); 
            iSelectedIndexToReturn = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming; 
            // mainMenuForm must be assigned before this call, because every control and list value
            // is created through it.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.
                GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm,this); 
            // The view button is wired to SaveButton_Pressed, which opens the editor for the
            // selected row rather than saving anything here.
            DetailsButton.Pressed += new EventHandler(SaveButton_Pressed); 

            listBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(this, mainMenuForm);
            // Rows are added in the order APN (0), user name (1), password (2);
            // RefreshButton_Pressed and SaveButton_Pressed address rows by these indices. Each
            // value is read for the positioning system returned by ReadCurrentPositioningSystem.
            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_APN);
            listBox.AddItemSecondColum(mainMenuForm.ex.ReadApn(mainMenuForm.ex.ReadCurrentPositioningSystem()));

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Cellular_UserName);
            listBox.AddItemSecondColum(mainMenuForm.ex.ReadAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem()));

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Navigation_Password);
            listBox.AddItemSecondColum(mainMenuForm.ex.ReadApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem()));

            // Restores the incoming row, so returning from SetApnForm with index 1 reselects the
            // user name row.
            listBox.SelectedIndex = iSelectedIndexToReturn; 

        
            RefreshButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                CalriLio.PNGImageNamed.sim_card_128x128(), "SIM");
            RefreshButton.Pressed += new EventHandler(RefreshButton_Pressed);
        }

        /// <summary>
        /// Filled by reference in GetAPNFromServiceProvider and kept between presses of the SIM
        /// button.
        /// </summary>
        private SIMInfo sim = new SIMInfo(); 
        private void RefreshButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled during the lookup and re-enabled only on the success path; when
            // the provider is not recognised it stays disabled while the error form is shown.
            Enabled = false;
            if (UsefulStringMethods.GetAPNFromServiceProvider(ref sim, mainMenuForm.ex.ReadCountry(),
                mainMenuForm.GnssController.rover.GetCellularServiceProviderName()))
            {
                // Row indices 0 to 2 match the order in which AddControlsAndCreateObjects built
                // the list.
                listBox.ChangeItemSecondColumn(0, sim.Apn);
                listBox.ChangeItemSecondColumn(1, sim.ApnUserName);
                listBox.ChangeItemSecondColumn(2, sim.ApnPassword);

                // Each value goes to storage and to the live cellConnection, so the current
                // connection settings match the stored ones without reading them back.
                mainMenuForm.ex.WriteApn(mainMenuForm.ex.ReadCurrentPositioningSystem(), sim.Apn);
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = sim.Apn;

                mainMenuForm.ex.WriteAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem(), sim.ApnUserName);
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = sim.ApnUserName;

                mainMenuForm.ex.WriteApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem(), sim.ApnPassword);
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = sim.ApnPassword;

                listBox.DrawListBox();
                Enabled = true;         
            }
            else
            {
                // The error form is given the provider name that the lookup did not recognise.
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.ServiceProviderNotRecognised,
                    mainMenuForm.GnssController.rover.GetCellularServiceProviderName());
                generalErrorForm.Visible = true;
                generalErrorForm.Activate(); 
            }         
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // The selected row decides which field SetApnForm edits. The row index is passed along
            // so the list can come back with the same row selected.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    setApn = new SetApnForm(mainMenuForm, listBox.SelectedIndex, SetApnForm.WhatToSet.Apn);
                   break;
                case 1:
                    setApn = new SetApnForm(mainMenuForm, listBox.SelectedIndex, SetApnForm.WhatToSet.ApnUser);
                   break;
                case 2:
                 setApn = new SetApnForm(mainMenuForm, listBox.SelectedIndex, SetApnForm.WhatToSet.APnPassword);
                  break;
            }
            setApn.Visible = true;
            setApn.Activate();
            // This form is closed once the editor is shown; navigation continues from SetApnForm.
            DisposeAndClose(); 
        }

        /// <summary>
        /// Runs on a thread-pool thread. When at least one navigation setup name exists it applies
        /// the GNSS settings, using bForceRestart; otherwise it only makes an internet connection
        /// from the position system struct. In both cases it ends the wait with the current
        /// connection state and an "internet OK" text.
        /// </summary>
        private void SetGPS(object obj)
        {
            if (mainMenuForm.ex.GetAllNavigationSetupNames().Length > 0)
            {
                mainMenuForm.GnssController.SetSettingsGPS(bForceRestart, true);
            }
            else
            {
                mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct, true, false);
            }
            StopWait(mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false; 
            // Both branches queue SetGPS and show the same wait text. They differ only in
            // bForceRestart, which is true when a connection already exists.
            if (!mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
            {
                bForceRestart = false; 
                ThreadPool.QueueUserWorkItem(new WaitCallback(SetGPS));
                StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);
            }
            else
            {
                bForceRestart = true;
                ThreadPool.QueueUserWorkItem(new WaitCallback(SetGPS)); 
                StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);
            }
            // Created before the outcome is known, because it is used either as the next form or
            // as the owner of the error form.
            EnterPositionSystemForm enterPositionSysemForm = new EnterPositionSystemForm(mainMenuForm, iSelectedIndexToReturn);

            // The connection state is read again here on the UI thread, right after SetGPS has
            // been queued.
            if (mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
            {
                enterPositionSysemForm.Visible = true;
                enterPositionSysemForm.Activate();  
                DisposeAndClose(); 
            }
            else
            {
                // The error form is owned by the new EnterPositionSystemForm, and this form is not
                // closed in this branch.
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(enterPositionSysemForm, ErrorState.NoInternetConnection);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate(); 
            }     
        }

        /// <summary>
        /// Removes the event handlers first, then disposes the drawing surface, buttons and list,
        /// and finally closes the form. The null checks let this run even if creation stopped part
        /// way.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed); 
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (RefreshButton != null)
            {
                RefreshButton.Pressed -= new EventHandler(RefreshButton_Pressed); 
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (RefreshButton != null)
            {
                RefreshButton.Dispose(); 
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this); 
        }        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            //
            // Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " ApnSettingsForm";
            this.Text = " ApnSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
