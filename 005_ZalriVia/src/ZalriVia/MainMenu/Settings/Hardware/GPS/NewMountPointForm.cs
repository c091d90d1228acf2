/*
 * A three-step entry of a new caster record: a name, an IP address or domain name, then a port,
 * each typed on its own keyboard screen chosen by iWhereToStart (0, 1, 2). Each step is a fresh
 * instance of this form. Next copies the keyboard text into the NTRIPCasterStruct and opens the
 * following step with that struct; Back opens the previous step, or the mountpoint chooser when
 * stepping below 0. At step 2 a valid port completes the struct, appends it to the stored caster
 * list and returns to the chooser. The other constructor arguments pass unchanged through every
 * step so the chooser reopens in the same context.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;




using NewNetDXFCE;
using IxraVoCE;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.Settings_and_Other_forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class NewMountPointForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;
        CPOS_OR_BASE cposOrBase;
        string sNavigationSetupName; bool bWizard;
        KeyBoard keyBoard;
        
        private CellularSettingsStruct cellSettings;
        bool bFromDiggingWarningsForm;
        int iSelectedIndexToReturn;

        /// <summary>
        /// Current step: 0 is the name, 1 the address, 2 the port. Both AddControlsAndCreateObjects
        /// and SaveButton_Pressed switch on it.
        /// </summary>
        int iWhereToStart;
        /// <summary>
        /// Collects the entered fields across steps. It is handed from instance to instance, and
        /// only step 2 writes it to storage.
        /// </summary>
        NTRIPCasterStruct mountPointStruct;
        /// <summary>
        /// Passed unchanged into every following step.
        /// </summary>
        bool bSummaryReached;





        /// <summary>
        /// Releases only the designer container; the buttons and keyboard are disposed in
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

        /// <summary>
        /// Sets DPI scaling, scrolling and a 638x455 client area; the constructor calls it before
        /// storing arguments and building the step's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // 
            // AutoScroll
            // 
            this.AutoScroll = true;
            // 
            // ClientSize
            // 
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " NewMountPointForm";
            this.Text = " NewMountPointForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only stores its arguments. iWhereToStart and bWizard must be assigned before
        /// AddControlsAndCreateObjects, which reads them to build this step.
        /// </summary>
        internal NewMountPointForm(  MainMenuForm mainMenuFormIncoming  ,  string  sSelectNameIncong ,  int iSelectedIndexIncoming ,

            CPOS_OR_BASE  cposOrBaseIncoming ,

            bool  bWizardIncoming ,

            CellularSettingsStruct    baszenlaLorSettingsIncoming ,

            bool  bFromDiggingWarningsFormIncoming ,


            int iWhereToStartIncoming,

            NTRIPCasterStruct mountPointStructIncoming,

            bool bSummaryReachedIncoming
            
            )
        {
            InitializeComponent();
         
            this.bWizard=bWizardIncoming;
            this.iSelectedIndexToReturn=iSelectedIndexIncoming;
            this.mainMenuForm=mainMenuFormIncoming;
            this.sNavigationSetupName = sSelectNameIncong;
            this.cposOrBase = cposOrBaseIncoming;   
            this.cellSettings=baszenlaLorSettingsIncoming;
            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;



            this.mountPointStruct = mountPointStructIncoming;
            this.iWhereToStart = iWhereToStartIncoming;

            this.bSummaryReached = bSummaryReachedIncoming;


            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
         
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                     this.Graphics_ZalriViaForm, mainMenuForm);


            // Step 0 gets a regular back button and steps 1 and 2 a wizard back button. Only the
            // last step gets a Save button instead of a keyboard Next button.
            switch (iWhereToStart)
            {
                case 0 :

                    SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard (mainMenuForm,this ) ;
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break ;


                case 1 :

                    SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard (mainMenuForm,this ) ;
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break ;

                case 2 :

                    SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                 
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break ;

                default:
                    break;


            }


            // Attached once after the switch, because all steps share one handler that switches on
            // the step itself.
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);



            switch (iWhereToStart)
            {
                case 0 :

                    // Step 0: a regular keyboard headed by the caster text followed by the
                    // lower-cased name label.
                    keyBoard = keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.String_Name.ToLower(), mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);



                    break ;


                case 1:

                    // Step 1 uses the PasswordEtc keyboard type for the IP or domain-name entry.
                    keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Cellular_IP + "/" + mainMenuForm.allTextStrings.Cellular_DomainName, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);

                    break ;

                case 2:


                  // In wizard mode the port keyboard is given the literal "2101" where the
                  // non-wizard branch passes the port label.
                  if (   this.bWizard  ==  true )
                  {
                      keyBoard = new KeyBoard(this, "2101", mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                  }

                  else
                  {
                      keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Zaltetro_Port, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                  }


                    break ;

                default:
                    break;



            }


        }

        /// <summary>
        /// Steps 0 and 1 accept any keyboard text, including an empty one; only step 2 checks its
        /// input before moving on.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
                  switch (iWhereToStart)
            {
             case 0 :

                mountPointStruct.sName = keyBoard.Text;

                Continue();

                break ;


                case 1 :

                mountPointStruct.sIpOrWebAddress = keyBoard.Text;

                Continue();
                break ;


                case 2 :

                   // IsPortNumber is checked before Convert.ToInt64, so the conversion only sees
                   // text that passed the check. Rejected text opens an error form and the user
                   // stays on this step.
                   if (UsefulBoolMethods.IsPortNumber(keyBoard.Text))
                   {

                        mountPointStruct.portNumber = System.Convert.ToInt64(keyBoard.Text);

                        // Reads the whole stored caster array, appends this struct through
                        // ExpandArray and writes the array back. Each pass through this step adds
                        // one more entry.
                        mainMenuForm.ex.WriteCasters(UsefulArrayMethods.ExpandArray(mainMenuForm.ex.ReadCasters(), mountPointStruct));

                       ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, this.iSelectedIndexToReturn,
                           bWizard, cellSettings, bFromDiggingWarningsForm);


                       chooseMountPointForm.Visible = true;
                     chooseMountPointForm.Activate();

                       // Closes only after the chooser is shown, so the form being closed does not
                       // take the next screen's context with it.
                       this.DisposeAndClose();

                   }

                   else
                   {
                       GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NotValid);

                       generalErrorForm.Visible = true;
                     generalErrorForm.Activate();
                   }

                break ;

             default :

                break ;
		           }

        }
        /// <summary>
        /// Raises the step counter and opens a new instance with the updated struct. The new count
        /// matters only as the value handed on, since this instance closes right after. Example:
        /// from step 0 the counter becomes 1 and the new form shows the address keyboard.
        /// </summary>
        void Continue()
        {

                this.iWhereToStart ++;

                NewMountPointForm newMountPointForm = new NewMountPointForm(

                    this.mainMenuForm, this.sNavigationSetupName, iSelectedIndexToReturn, this.cposOrBase ,


                            this.bWizard  ,


                            this.cellSettings,

                            this.bFromDiggingWarningsForm,

                            iWhereToStart ,
                            mountPointStruct,

                            bSummaryReached

                    
                                        );



                newMountPointForm.Visible = true;
              newMountPointForm.Activate();

                this.DisposeAndClose();



        }

        /// <summary>
        /// Moves one step back. At step 0, going back leaves the wizard for the mountpoint
        /// chooser and drops any unsaved input. Otherwise the previous step is rebuilt with the
        /// values entered so far.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Example: pressing Back at step 0 makes the counter -1, which takes the branch to the
            // chooser.
            this.iWhereToStart--;

            if(iWhereToStart < 0 )
            {
                ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, this.iSelectedIndexToReturn,
                       bWizard, cellSettings, bFromDiggingWarningsForm);


                chooseMountPointForm.Visible = true;
              chooseMountPointForm.Activate();
                this.DisposeAndClose();

            }

            else
            {


                // The struct also keeps fields typed on later steps; re-entering an earlier step
                // overwrites only that step's field when Next is pressed.
                NewMountPointForm newMountPointForm = new NewMountPointForm(

                    this.mainMenuForm, this.sNavigationSetupName, this.iSelectedIndexToReturn, this.cposOrBase ,


                            this.bWizard  ,


                            this.cellSettings,

                            this.bFromDiggingWarningsForm,

                            iWhereToStart ,

                            this.mountPointStruct,
                            this.bSummaryReached


                                        );



                newMountPointForm.Visible = true;
              newMountPointForm.Activate();

                this.DisposeAndClose();
            }


        }


        /// <summary>
        /// Unhooks both handlers before disposing the buttons and keyboard, then closes the form.
        /// Every caller opens the next screen before calling this.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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



    }
}
