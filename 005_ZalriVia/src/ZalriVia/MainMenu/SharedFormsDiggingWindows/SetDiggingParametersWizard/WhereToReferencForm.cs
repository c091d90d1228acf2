/*
 * Lets the user choose which side of the canal the digging reference lies on, from a two-item list
 * that starts on the first item, as one step of a parameter wizard. Next writes that choice into
 * the shared SetParametersTemporarilyClass object. It then opens
 * ReferenceHeightWhenJustHeightsForm when UseHeights is set, or SetDiggingHeightForm otherwise,
 * passing it through a TellThingsHaveBeenChosenForm that shows the chosen item's text, and closes
 * this form. Back reopens ChangeReferenceModeForm when a laser sensor is included, or
 * ChangeDiggingModeForm otherwise. The parameters object, mode enum and previous-form enum are
 * handed unchanged to whichever form follows, so wizard state moves from form to form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    internal class WhereToReferencForm : ZalriViaForm
    {
        #region FormsVariables
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton,
                                NextButton,
                                InfoButton;

        /// <summary>
        /// Read once when the form is built; Back uses this cached value to choose which earlier
        /// step to reopen.
        /// </summary>
        private bool bLaserSensorInSystem;
        OneColumnListBox listBox;

        /// <summary>
        /// Shared wizard state: this form reads ReferenceMode and UseHeights and writes
        /// ReferenceOnExcavatorSide.
        /// </summary>
        SetParametersTemporarilyClass setParametersTempClass;

        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Decides whether Back does anything, and is passed on to every form opened from here.
        /// </summary>
        PreviousForm previousFormEnum;
        #endregion

        #region FormBuilding
        /// <summary>
        /// Only the designer container is released here; the buttons, list box and picture box are
        /// disposed in DisposeAndClose instead.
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
            // WhereToReferencForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WhereToReferencForm";
            this.Text = "WhereToReferencForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The order matters: mainMenuForm and the wizard fields must be assigned before
        /// AddControlsAndCreateObjects, which dereferences mainMenuForm for every helper it calls.
        /// </summary>
        internal WhereToReferencForm(MainMenuForm mainMenuFormIncoming,
                                   Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                                   SetParametersTemporarilyClass setParametersTempClassIncoming,                                    
                                   PreviousForm previousFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            setParametersTempClass = setParametersTempClassIncoming;
            previousFormEnum = previousFormIncoming;

            AddControlsAndCreateObjects();

        }

        public override void AddControlsAndCreateObjects()
        {
            bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Draws the tracking text for the current machine mode onto the form's graphics
            // surface.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            InfoButton.Pressed += new EventHandler(InfoButton_Pressed);

            listBox = new OneColumnListBox(this,
                                           mainMenuForm.allTextStrings.Digging_Reference,
                                           "",
                                           mainMenuForm);            
            // Item order carries meaning: index 0 is the excavator side and index 1 the other
            // side, and NextButton_Pressed maps those indices to true and false.
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ExcavatorSideOfCanal);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_OtherSideOfCanal);

            // With the first item preselected, pressing Next without touching the list stores true
            // for ReferenceOnExcavatorSide.
            listBox.SelectedIndex = 0;

        }

        #endregion

        #region ButtonFunctions

        void InfoButton_Pressed(object sender, EventArgs e)
        {
            // The form is hidden, not closed, and this instance is passed to the info screen.
            this.Visible = false;

            // True only when the stored reference mode equals the laser reference mode value read
            // from mainMenuForm.ex.
            bool bReferenceLaser = (setParametersTempClass.ReferenceMode == mainMenuForm.ex.DiggingReferenceModeLaser);

            Standard_InfoWPictureForm infoScreen = new Standard_InfoWPictureForm(mainMenuForm,
                                                                                this,
                                                                                topLevelDiggingModeEnum,
                                                                                listBox.SelectedIndex,
                                                                                listBox,
                                                                                bReferenceLaser);
            infoScreen.Visible = true;
            infoScreen.Activate();
            
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {

            // Disabling first blocks further input to this form while the next forms are created
            // and shown.
            this.Enabled = false;

            // Any index other than 0 or 1, such as -1, leaves ReferenceOnExcavatorSide at whatever
            // value it already held.
            switch (listBox.SelectedIndex)
            {
                case 0: setParametersTempClass.ReferenceOnExcavatorSide = true; break;
                case 1: setParametersTempClass.ReferenceOnExcavatorSide = false; break;
            }

            // UseHeights picks the next wizard step; both branches otherwise follow the same
            // pattern.
            if (setParametersTempClass.UseHeights)
            {
                ReferenceHeightWhenJustHeightsForm referenceHeightWhenJustHRform = new ReferenceHeightWhenJustHeightsForm(  mainMenuForm, 
                                                                                                                            topLevelDiggingModeEnum, 
                                                                                                                            setParametersTempClass, 
                                                                                                                            previousFormEnum);

                // The next form is created but not shown here; it is passed, with this form and
                // the selected item's text, to the confirmation form that is displayed.
                TellThingsHaveBeenChosenForm tellChosen = new TellThingsHaveBeenChosenForm(this,
                                                                                     referenceHeightWhenJustHRform,
                                                                                     mainMenuForm,
                                                                                     listBox.ItemName(listBox.SelectedIndex),
                                                                                     mainMenuForm.allTextStrings.Navigation_Choose);
                tellChosen.Visible = true;
                tellChosen.Activate();

                // This form is torn down only after the confirmation form is visible and active.
                DisposeAndClose();                
            }
            else
            {
                // The same four arguments go to this form as to
                // ReferenceHeightWhenJustHeightsForm, so the shared parameters object keeps the
                // side choice just made.
                SetDiggingHeightForm setDHform = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum); 

                TellThingsHaveBeenChosenForm tellChosen = new TellThingsHaveBeenChosenForm(this,
                                                                                           setDHform,
                                                                                           mainMenuForm,
                                                                                           listBox.ItemName(listBox.SelectedIndex),
                                                                                           mainMenuForm.allTextStrings.Navigation_Choose);
                tellChosen.Visible = true;
                tellChosen.Activate();

                DisposeAndClose();                
            }                               
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Only these three PreviousForm values act; for any other value the switch matches
            // nothing, so Back does nothing and the form stays open and enabled.
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                this.Enabled = false;

                // With a laser sensor the user goes back to the reference-mode choice; without one
                // there is no such step, so the digging-mode form opens instead.
                if (bLaserSensorInSystem)
                {
                    ChangeReferenceModeForm refMode = new ChangeReferenceModeForm(mainMenuForm,
                                                                                   topLevelDiggingModeEnum,
                                                                                   setParametersTempClass,                                                                                     
                                                                                   previousFormEnum);
                    refMode.Visible = true;
                    refMode.Activate();
                }
                else
                {
                    // Unlike the laser branch, this form does not receive setParametersTempClass.
                    ChangeDiggingModeForm change = new ChangeDiggingModeForm(mainMenuForm,
                                                                             topLevelDiggingModeEnum,
                                                                             0,
                                                                             previousFormEnum, "");
                    change.Visible = true;
                    change.Activate();
                }                
                    
                // The earlier step is shown before this form is disposed, mirroring the order used
                // by Next.
                DisposeAndClose();

                break;
            }

        }

        #endregion

        /// <summary>
        /// Event handlers are detached before the controls are disposed; removing a fresh
        /// EventHandler works because delegates compare equal by target and method. Each field is
        /// null-checked so a partly built form can still be torn down.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (InfoButton != null)
            {
                InfoButton.Pressed -= new EventHandler(InfoButton_Pressed);
            }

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
            if (listBox != null)
            {
                listBox.Dispose();
            }
            if (InfoButton != null)
            {
                InfoButton.Dispose();
            }
            // The form itself is closed and disposed last, after all of its own controls.
            UseFulDisposeMethods.CloseAndDispose(this);

        }
    }
}
