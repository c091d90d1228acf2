/*
 * Lets the user choose how a coordinate to be stored is obtained: as a project punch, with a GPS
 * rod or with an excavator. It then hands the shared InfoToStoreCoordinate object to the matching
 * next form. The constructor keeps the main menu form, the coordinate info and the fromDigWarn
 * flag, then builds the window, tracking text, wizard back and next buttons, and a three-row list
 * that starts on row 0. Next records the choice in rodOrExcavtor, constructs the next form, and
 * passes this form and that form to TellThingsHaveBeenChosenForm along with the chosen row's name.
 * Back returns to CoordinateStoreNameForm.
 */
using System;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Forms.GNSS.StoreCoordinates;





namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    internal class ExcavatorOrRodForm:ZalriViaForm 
    {
        PictureBoxButton   BackButton; 
        PictureBoxButton  NextButton;
        OneColumnListBox listBox;
        /// <summary>
        /// The same object is passed to whichever form comes next. This form only sets its
        /// rodOrExcavtor field, so any values already filled in carry forward unchanged.
        /// </summary>
        InfoToStoreCoordinate infoToStoreCoordinate;
        /// <summary>
        /// This flag is forwarded unchanged to every form opened from here, including the back
        /// target.
        /// </summary>
        private bool fromDigWarn;
        private System.ComponentModel.IContainer components = null;

        internal ExcavatorOrRodForm(MainMenuForm mainMenuFormIncoming,InfoToStoreCoordinate  infoToStoreCoordinateIncoming,
                                       bool fromDigWarn   )
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            infoToStoreCoordinate = infoToStoreCoordinateIncoming;
            // This call comes last because the builders and handlers read mainMenuForm and the
            // stored fields.
            AddControlsAndCreateObjects();          
        }


        public override void AddControlsAndCreateObjects()
        {            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm ), Graphics_ZalriViaForm, mainMenuForm); 
            
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);     
            BackButton.Pressed +=new EventHandler(BackButton_Pressed);                 
            
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed +=new EventHandler(NextButton_Pressed);
         

            listBox = new OneColumnListBox(this , mainMenuForm.allTextStrings .Navigation_Use  + ":", "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings .Project_ProjectPunch );
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Rod );
            listBox.AddItem(mainMenuForm.allTextStrings.Machine_Excavator );
            // Row 0 is preselected, so pressing next without choosing takes the project-punch
            // path.
            listBox.SelectedIndex = 0;  
        }

        /// <summary>
        /// The form is disabled but not disposed here. Instead it is passed as the first argument
        /// to TellThingsHaveBeenChosenForm, along with the next form, which is already constructed.
        /// The case numbers follow the order the rows are added: 0 project punch, 1 rod, 2
        /// excavator.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (listBox.SelectedIndex)
            {                   
                case 2:
                    // For an excavator, the next step is the excavator coordinate storing form.
                    infoToStoreCoordinate.rodOrExcavtor = RodOrExcavator.Excavator;
                    StoreExcavatorCoodinatesForm storeExcavatorCoodinatesForm =
                        new StoreExcavatorCoodinatesForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn);

                    new TellThingsHaveBeenChosenForm(this, storeExcavatorCoodinatesForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex),
                                                       mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();

                    

                    break;

                case 1:
                    // For a rod, the next step is entering the GPS rod length.
                    infoToStoreCoordinate.rodOrExcavtor = RodOrExcavator.Rod;
                    EnterLengthGPSrod enterLengthGPSrod = new EnterLengthGPSrod(mainMenuForm, infoToStoreCoordinate,fromDigWarn);

                    new TellThingsHaveBeenChosenForm(this, enterLengthGPSrod,
                                                    mainMenuForm, listBox.ItemName(listBox.SelectedIndex),
                                                         mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                   
                    break;

                case 0:
                    // Project punch is stored as RodOrExcavator.Type. It opens the coordinate
                    // entry form with three empty strings in regular-coordinate mode.
                    infoToStoreCoordinate.rodOrExcavtor = RodOrExcavator.Type;
                    SetCoordinateStoreCoordinateForm setCoordinateStoreCoordinateForm =
                        new SetCoordinateStoreCoordinateForm(mainMenuForm, "", "", "",
                                                CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate, infoToStoreCoordinate, fromDigWarn);

                    new TellThingsHaveBeenChosenForm (this , setCoordinateStoreCoordinateForm, mainMenuForm, listBox.ItemName (listBox.SelectedIndex),
                        mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                   
                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The new form is activated before this one is disposed, so a window is always
            // showing.
            new CoordinateStoreNameForm(mainMenuForm , fromDigWarn ) { Visible = true }.Activate();
            DisposeAndClose();
        }

     

        /// <summary>
        /// Detaches both Pressed handlers first, then disposes the picture box, both buttons and
        /// the list, and finally closes the form. The null checks cover a build that stopped early.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose();  }
            if (listBox != null) { listBox.Dispose(); }


            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup with DPI autoscaling against 96 dpi and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // ExcavatorOrRodForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExcavatorOrRodForm";
            this.Text = "ExcavatorOrRodForm";
            this.ResumeLayout(false);
        }
    }
}
