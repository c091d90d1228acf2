/*
 * Lists the stored navigation setups by name with their correction signal source, marks the
 * current one and sends the user on to create, view, delete or choose a setup. The constructor
 * stores the caller's flags and then builds all controls, which read those flags. Use stores the
 * selected setup as current and sets a flag that Back reads. Back, for the ZalriVia GNSS receiver,
 * may queue SetSettingsGPS on a pool thread and block in StartWait until that worker calls
 * StopWait, then opens the next form. Each button that leaves the form shows the next form first
 * and then calls DisposeAndClose.
 */
using System;
using System.Windows.Forms;



using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

using ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup;

using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;




using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    /// <summary>
    /// The three constructor flags decide which buttons show and where Back leads; they are
    /// assigned only in the constructor.
    /// </summary>
    class NavigationSetupForm : ZalriViaForm
    {

        #region Fields...
        //Set these place...
        private System.ComponentModel.IContainer components;


 
        PictureBoxButton BackButton;

        PictureBoxButton ViewButton;
        PictureBoxButton NewButton;
        PictureBoxButton DeleteButton;
        PictureBoxButton UseButton;



        TwoColumnListBox listBox;

        /// <summary>
        /// Passed on unchanged to the base settings forms that View opens.
        /// </summary>
        private bool bFromDiggingWarningsForm;
        /// <summary>
        /// When true, Back resends the GPS settings for the ZalriVia GNSS receiver even if Use was
        /// not pressed.
        /// </summary>
        private bool bFromSetupBase;

        /// <summary>
        /// When true, Delete, New and View are hidden and Back returns to digging instead of the
        /// position system form.
        /// </summary>
        private bool fromDiggingForm;

        /// <summary>
        /// Set by Use; together with bFromSetupBase it decides whether Back sends the settings to
        /// the receiver before leaving.
        /// </summary>
        private bool bUSeButtonPressed;

        #endregion


        /// <summary>
        /// Disposes only the designer container; the buttons and the list box are released in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;

            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NavigationSetupForm";
            this.Text = "NavigationSetupForm";
            this.ResumeLayout(false);

        }


        #region AddControlsAndCreateObjects...
        /// <summary>
        /// The fields are set before AddControlsAndCreateObjects runs, because that method reads
        /// mainMenuForm and fromDiggingForm.
        /// </summary>
        internal NavigationSetupForm(MainMenuForm mainMenuFormIncoming, bool bFromDiggingWarningsFormIncoming, bool bFromSetupBaseIncoming, bool fromDiggingForm)
        {
            InitializeComponent();

            //Just some basic obj
            mainMenuForm = mainMenuFormIncoming;

            this.fromDiggingForm = fromDiggingForm;

            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            bFromSetupBase = bFromSetupBaseIncoming;
            //End. 



            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {

            //Utseende
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //Tracking
            //-----------------
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            //-----------------


            //Overskrift
            mainMenuForm.gmc.drawStringMet.DrawDoubleHeadingTwoColumnListBox(this.Graphics_ZalriViaForm,
                mainMenuForm.allTextStrings.String_Name,
                mainMenuForm.allTextStrings.Navigation_Setup);





            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            ViewButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            ViewButton.Pressed += new EventHandler(ViewButton_Pressed);

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);





            listBox = new TwoColumnListBox(this, "", "", mainMenuForm);

            // Sorted so the names show in order; after sorting, the loop index is also the row
            // index, which is why ChosenItem can be set to i.
            string[] sAllNavigationSetupNames = mainMenuForm.ex.GetAllNavigationSetupNames();


            Array.Sort(sAllNavigationSetupNames);
            for (int i = 0; i < sAllNavigationSetupNames.Length; i++)
			{
                listBox.AddItem(sAllNavigationSetupNames[i]);
                // The second column holds the reference signal text built from the correction
                // signal source stored for that name.
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnRefSignalString(mainMenuForm.ex.ReadCposOrBase(sAllNavigationSetupNames[i]), mainMenuForm));


                // Marks the row whose name equals the stored current setup; if no name matches,
                // ChosenItem is not set here.
                if (sAllNavigationSetupNames[i] == mainMenuForm.ex.ReadCurrentNavigationSetup())
                {
                    listBox.ChosenItem = i;
                }

			}

            // An empty list is only drawn; otherwise the current setup's row is selected.
            if (listBox.NumberOfItems == 0)
            {
                listBox.DrawListBox();
            }
            else
            {
                listBox.SelectedIndex = listBox.ChosenItem;
            }



            // With no setups there is nothing to delete, use or view, so only Back and New remain.
            if (listBox.NumberOfItems == 0)
            {
                DeleteButton.Visible = false;
                UseButton.Visible = false;
                ViewButton.Visible = false;
            }

            // With one setup Use is hidden as well, while Delete and View stay; with two or more
            // setups Use is shown.
            if (listBox.NumberOfItems < 2)
            {
                UseButton.Visible = false;
            }


            // Opened from digging, only Back and, with two or more setups, Use stay available.
            if (this.fromDiggingForm)
            {
                DeleteButton.Visible = false;
                NewButton.Visible = false;
                ViewButton.Visible = false;
            }


            // Attached last, so the selection made while the list is built does not run this
            // handler.
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
        }


        #endregion


        /// <summary>
        /// View shows only while the selected row is the chosen row and the form was not opened
        /// from digging. For example, with ChosenItem 2, selecting row 0 hides View, and going back
        /// to row 2 shows it again.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox.ChosenItem == listBox.SelectedIndex && !this.fromDiggingForm)
            {
                ViewButton.Visible = true;
            }
            else
            {
                ViewButton.Visible = false;
            }
        }


        /// <summary>
        /// Runs on a pool thread queued by Back. For the ZalriVia GNSS receiver it sends the
        /// settings, waits until the form is disabled and then ends the wait through StopWait. For
        /// CPOS the success flag passed is whether the NTRIP client ended up logged on; for any
        /// other source it is always true.
        /// </summary>
        private void SetSettingsGPS(object obj)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                mainMenuForm.GnssController.SetSettingsGPS(false, true);
                // StartWait disables the form once its wait has begun; stopping earlier would be undone.
                while (this.Enabled)
                { System.Threading.Thread.Sleep(100); }
                if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS)
                {
                    // Polls the NTRIP status once a second until access has finished or 30 tries
                    // have passed. The wait therefore lasts about 30 seconds at most, after which
                    // the status is read as it stands.
                    for (int i = 0; (!UsefulBoolMethods.NTRIPACCESSFINISHED(mainMenuForm.GnssController.rover.NtripClientStatus)) && (i < 30); i++)
                    {
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                    StopWait(mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.LoggedOn, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
                }
                else
                {
                    StopWait(true, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
                }
            }
        }


        /// <summary>
        /// Disables the form so that no other button can be pressed while the confirmation form is
        /// open; this form is not closed here.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {

            this.Enabled = false;
            bUSeButtonPressed = true;

            // ChosenItem moves to the selected row first, so the stored name and the confirmation
            // text both come from that row.
            listBox.ChosenItem = listBox.SelectedIndex;
            mainMenuForm.ex.StoreCurrentNavigationSetup(listBox.ItemName(listBox.ChosenItem), mainMenuForm);


            TellThingsHaveBeenChosenForm tellFunctionChosenForm = null;

            tellFunctionChosenForm = new TellThingsHaveBeenChosenForm(this,
                mainMenuForm,
                listBox.ItemName(listBox.ChosenItem),
                mainMenuForm.allTextStrings.Navigation_Choose);

            tellFunctionChosenForm.Visible = true;
            tellFunctionChosenForm.Activate();
        }


        /// <summary>
        /// Opens the yes/no form for the selected name and closes this form at once, so the list
        /// here is not updated after a deletion.
        /// </summary>
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {

            DeleteNavigationSetupYesNoForm deleteNavigationSetupYesNoForm = null;
            deleteNavigationSetupYesNoForm = new DeleteNavigationSetupYesNoForm(
                mainMenuForm,
                listBox.ItemName(listBox.SelectedIndex));


            deleteNavigationSetupYesNoForm.Visible = true;
            deleteNavigationSetupYesNoForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Chooses the naming form by receiver brand; both branches pass the same arguments and
        /// close this form.
        /// </summary>
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                ZalriViaGNSSNavigationSetupNameForm zalriViaGNSSNavigationSetupNameForm = null;

                zalriViaGNSSNavigationSetupNameForm = new ZalriViaGNSSNavigationSetupNameForm(mainMenuForm, 0, false);

                zalriViaGNSSNavigationSetupNameForm.Visible = true;
                zalriViaGNSSNavigationSetupNameForm.Activate();

                DisposeAndClose();
            }
            else
            {
                NavigationSetupNameForm navigationSetupNameForm = null;

                navigationSetupNameForm = new NavigationSetupNameForm(mainMenuForm, 0, false);

                navigationSetupNameForm.Visible = true;
                navigationSetupNameForm.Activate();

                DisposeAndClose();
            }
        }

        /// <summary>
        /// Opens the settings form that matches the stored correction signal source of the selected
        /// setup, using the ZalriVia GNSS forms or the general forms according to the receiver
        /// brand. For a source that is neither CPOS nor Base no form is opened, yet this form still
        /// closes.
        /// </summary>
        private void ViewButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {

                ZalriViaGNSSCellularSettingsForm zalriViaGNSSCellularSettingsForm = null;

                switch (mainMenuForm.ex.ReadCposOrBase(listBox.ItemName(listBox.SelectedIndex)))
                {
                    case CorrectionSignalSource.CPOS:
                        zalriViaGNSSCellularSettingsForm = new ZalriViaGNSSCellularSettingsForm(
                            mainMenuForm,
                            listBox.ItemName(listBox.SelectedIndex),
                            0,
                            mainMenuForm.ex.ReadCposOrBase(listBox.ItemName(listBox.SelectedIndex)),
                            false,
                            mainMenuForm.ex.ReadCelluarSettings(listBox.ItemName(listBox.SelectedIndex)),
                            false);
                        // Exceptions raised while showing the form are swallowed, and this form is
                        // closed all the same.
                        try
                        {
                            zalriViaGNSSCellularSettingsForm.Visible = true;
                            zalriViaGNSSCellularSettingsForm.Activate();
                        }
                        catch
                        {
                        }
                        break;
                    case CorrectionSignalSource.Base:

                        ZalriViaGNSSBaszenlaLorSettingsForm zalriViaGNSSBaszenlaLorSettingsForm = null;
                        zalriViaGNSSBaszenlaLorSettingsForm = new ZalriViaGNSSBaszenlaLorSettingsForm(
                            mainMenuForm,
                            listBox.ItemName(listBox.SelectedIndex),
                            0,
                            CorrectionSignalSource.Base,
                            false,
                            mainMenuForm.ex.ReadBaszenlaLorSettings(listBox.ItemName(listBox.SelectedIndex)),
                        bFromDiggingWarningsForm);


                        zalriViaGNSSBaszenlaLorSettingsForm.Visible = true;
                        zalriViaGNSSBaszenlaLorSettingsForm.Activate();

                        break;
                }

                DisposeAndClose();
            }
            else
            {

                CellularSettingsForm chooseReferenczenlaLorOrMountPointForm = null;
                BaszenlaLorSettingsForm baszenlaLorSettingsForm = null;

                switch (mainMenuForm.ex.ReadCposOrBase(listBox.ItemName(listBox.SelectedIndex)))
                {
                    case CorrectionSignalSource.CPOS:
                        chooseReferenczenlaLorOrMountPointForm = new CellularSettingsForm(
                            mainMenuForm,
                            listBox.ItemName(listBox.SelectedIndex),
                            0,
                            mainMenuForm.ex.ReadCposOrBase(listBox.ItemName(listBox.SelectedIndex)),
                            false,
                            mainMenuForm.ex.ReadCelluarSettings(listBox.ItemName(listBox.SelectedIndex)),false);
                        try
                        {
                            chooseReferenczenlaLorOrMountPointForm.Visible = true;
                            chooseReferenczenlaLorOrMountPointForm.Activate();
                        }
                        catch
                        {
                        }
                        break;
                    case CorrectionSignalSource.Base:

                        baszenlaLorSettingsForm = new BaszenlaLorSettingsForm(
                            mainMenuForm,
                            listBox.ItemName(listBox.SelectedIndex),
                            0,
                            CorrectionSignalSource.Base,
                            false,
                            mainMenuForm.ex.ReadBaszenlaLorSettings(listBox.ItemName(listBox.SelectedIndex)),
                        bFromDiggingWarningsForm);


                        baszenlaLorSettingsForm.Visible = true;
                        baszenlaLorSettingsForm.Activate();


                        break;
                }
                DisposeAndClose();
            }
        }


        

        /// <summary>
        /// Works in two steps. First, for the ZalriVia GNSS receiver, after Use or when opened from
        /// the base setup, it sends the settings and waits. Then it chooses the next form by the
        /// active correction signal source.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if(UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
            {
                if (bUSeButtonPressed || bFromSetupBase)
                {
                    // Queued before StartWait, which blocks until the worker ends it through
                    // StopWait; the worker stops only once the wait has begun.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SetSettingsGPS));
                    StartWait(mainMenuForm.allTextStrings.GPS_GPSSetup);
                }
            }
            

            if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS)
            {
                // From digging, the user goes straight back to digging and no position system form
                // is made.
                if (fromDiggingForm)
                {
                    mainMenuForm.StartRightDiggingFrom(false);
                    DisposeAndClose();
                    return;
                }

                EnterPositionSystemForm gpsmenaForm;
                // Made before the status check because both outcomes of the check need it.
                gpsmenaForm = new EnterPositionSystemForm(mainMenuForm, 0);
                if(UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                {
                    
                    // Where settings were sent above, StartWait returned after the worker's last
                    // call, so the NTRIP status is the one the new settings gave.
                    if(mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.LoggedOn)
                    {
                        // On a non-operative NTRIP status the error form is given the menu form,
                        // which it shows when it closes.
                        UsefulGoToMethods.GoToRightGeneralErrorForm(gpsmenaForm,mainMenuForm.GnssController.rover.NtripClientStatus);
                        DisposeAndClose();
                    }
                    else
                    {
                        try
                        {
                            gpsmenaForm.Visible = true;
                            gpsmenaForm.Activate();
                        }
                        catch
                        {
                        
                        }
                        DisposeAndClose();
                    
                    }
                }
                else
                {
                    // Other receivers get no NTRIP log-on check here.
                    gpsmenaForm.Visible = true;
                    gpsmenaForm.Activate();


                    DisposeAndClose();


                }
                
            }
            else
            {

                // Non-CPOS sources skip the NTRIP check, but digging is still handled first in the
                // same way.
                if (fromDiggingForm)
                {
                    mainMenuForm.StartRightDiggingFrom(false);
                    DisposeAndClose();
                    return;
                }


                EnterPositionSystemForm gpsmenaForm;

                gpsmenaForm = new EnterPositionSystemForm(mainMenuForm, 0);

                try
                {
                    gpsmenaForm.Visible = true;
                    gpsmenaForm.Activate();
                }
                catch
                {
                }
                


                DisposeAndClose();
            }
        }

        /// <summary>
        /// Every step is null-checked, so it can run even if the form closes before all controls
        /// were made. Removing the handlers with new delegates works because delegates compare
        /// equal by target and method.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (BackButton != null) { BackButton.Dispose();}

            if (ViewButton != null) { ViewButton.Dispose(); }
            if (NewButton != null) { NewButton.Dispose(); }
            if (DeleteButton != null) { DeleteButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }

            //Eventhandlers blir ikke bra...
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }


            if (ViewButton != null) { ViewButton.Pressed -= new EventHandler(ViewButton_Pressed); }
            if (NewButton != null) {NewButton.Pressed -=new EventHandler(NewButton_Pressed); }
            if (DeleteButton != null) { DeleteButton.Pressed -= new EventHandler(DeleteButton_Pressed); }
            if (UseButton != null) { UseButton.Pressed -= new EventHandler(UseButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }

            if (ViewButton != null) { ViewButton.Dispose(); }
            if (NewButton != null) { NewButton.Dispose(); }
            if (DeleteButton != null) { DeleteButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }

            if (listBox != null) { listBox.Dispose(); }

            // Called last, after the controls this form owns have been released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }

    }
}
