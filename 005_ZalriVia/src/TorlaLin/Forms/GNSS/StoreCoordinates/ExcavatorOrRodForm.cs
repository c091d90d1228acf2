/*
 * Provides one wizard step for storing a coordinate, where the user picks one of three sources: a
 * typed project point, a GPS rod or the excavator. The constructor stores the shared
 * InfoToStoreCoordinate object and the fromDigWarn flag, then draws a tracking header, adds back
 * and next buttons, and fills a three-item list. Next writes the chosen mode into that same
 * InfoToStoreCoordinate instance. It then hands the matching follow-up form to a
 * TellThingsHaveBeenChosenForm together with this form and the chosen item's text. Back returns to
 * CoordinateStoreNameForm and disposes this form. The fromDigWarn flag is forwarded unchanged to
 * whichever form comes next.
 */
namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
    #region

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Forms.Calculators;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Verification.DrawLineCheck;
    using TorlaLin.Forms.Verification.Analyze2DBitmapsCheck;
    using TorlaLin.Forms.Verification.GPSCoordinateCheck;
    using TorlaLin.Forms.Verification.MapCheck;
    using TorlaLin.Forms.Verification.RestartCheck;
    using TorlaLin.Forms.Verification.SoundCheck;
    using TorlaLin.Forms.Verification.TestModusCheck;

    using OpenNETCF.Drawing;

    #endregion

    /// <summary>
    /// Select between 3 different modes to storecoordinates
    /// </summary>
    public class ExcavatorOrRodForm : ZalriViaForm
    {
        #region Members: Controls 

        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private OneColumnListBox listBox;

        #endregion

        #region Members: Variables

        /// <summary>
        /// Stores a Point
        /// </summary>
        private InfoToStoreCoordinate infoToStoreCoordinate;
        /// <summary>
        /// Read nowhere in this form and only passed on to the next or previous wizard form.
        /// </summary>
        private bool fromDigWarn;

        private System.ComponentModel.IContainer components;
        #endregion

        #region Construct/Dispose Forms and Add Controls
        /// <summary>
        /// Select between 3 different modes to storecoordinates
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="infoToStoreCoordinateIncoming"></param>
        public ExcavatorOrRodForm(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate infoToStoreCoordinateIncoming, bool fromDigWarn)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            // The same InfoToStoreCoordinate instance is later modified in NextButton_Pressed and
            // passed forward, so the next steps see the rodOrExcavtor choice made here.
            this.infoToStoreCoordinate = infoToStoreCoordinateIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Add controls and create Objects (used for the language switch)
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
             
            // The header text is the current machine mode string, drawn onto the form graphics
            // before the controls are created.
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                this.Graphics_ZalriViaForm,
                this.mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += this.NextButton_Pressed;

            // The list title is the localized "use" text with a colon appended, and the second
            // caption is left empty.
            this.listBox = new OneColumnListBox(
                this,
                this.mainMenuForm.allTextStrings.Navigation_Use + ":",
                "",
                this.mainMenuForm);
            // The order in which items are added fixes their indexes: 0 is the project point, 1
            // the rod and 2 the excavator. NextButton_Pressed switches on exactly these indexes,
            // so reordering the items here also requires changing the cases.
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_ProjectPunch);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Rod);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Excavator);
            // Pre-selecting index 0 means that pressing Next without touching the list takes the
            // typed-coordinate path.
            this.listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            
            // The form is disabled before the next form is opened, so repeated presses cannot open
            // a second follow-up form. This form is not closed here; the form reference is passed
            // to TellThingsHaveBeenChosenForm instead.
            this.Enabled = false;
            switch (this.listBox.SelectedIndex)
            {
                // Index 2, the excavator, marks the shared info as Excavator and prepares the form
                // that stores excavator coordinates.
                case 2:
                    this.infoToStoreCoordinate.rodOrExcavtor = RodOrExcavator.Excavator;
                    var storeExcavator = new StoreExcavatorCoodinatesForm(this.mainMenuForm, this.infoToStoreCoordinate,this.fromDigWarn);
                    // The selected item's display text and the localized "choose" text are passed
                    // so that the confirmation form can show what was picked.
                    var tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, storeExcavator, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose);
                    tellThingsHaveBeenChosenForm.Visible = true;
                    tellThingsHaveBeenChosenForm.Activate();
                    break;

                // Index 1, the rod, marks the info as Rod and continues to the form that asks for
                // the GPS rod length.
                case 1:
                    this.infoToStoreCoordinate.rodOrExcavtor = RodOrExcavator.Rod;
                    var enterLengthGPSrod = new EnterLengthGPSrod(this.mainMenuForm,this.infoToStoreCoordinate,this.fromDigWarn);
                    var tellThingsHaveBeenChosenForm2 = new TellThingsHaveBeenChosenForm(this, enterLengthGPSrod, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose);
                    tellThingsHaveBeenChosenForm2.Visible = true;
                    tellThingsHaveBeenChosenForm2.Activate();
                    break;

                // Index 0, the project point, marks the info as Type.
                case 0:
                    this.infoToStoreCoordinate.rodOrExcavtor = RodOrExcavator.Type;
                    // The three empty strings give the calculator blank starting values, and
                    // RegCoordinate selects its regular coordinate entry mode.
                    var setCoordinateStoreCoordinateForm = new SetCoordinateStoreCoordinateForm(this.mainMenuForm, "", "", "", CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate, this.infoToStoreCoordinate, this.fromDigWarn);
                    var tellThingsHaveBeenChosenForm3 = new TellThingsHaveBeenChosenForm(this, setCoordinateStoreCoordinateForm, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose);
                    tellThingsHaveBeenChosenForm3.Visible = true;
                    tellThingsHaveBeenChosenForm3.Activate();
                    break;

                default: break;
            }
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back disables the form, opens the name step again with the same flag, and then
            // disposes this form.
            this.Enabled = false;
            var coordinateStoreNameForm = new CoordinateStoreNameForm(this.mainMenuForm,this.fromDigWarn);
            coordinateStoreNameForm.Visible = true;
            coordinateStoreNameForm.Activate();
            this.DisposeAndClose();
        }
        /// <summary>
        /// The Pressed handlers are removed before the controls are disposed. The null checks let
        /// disposal run even if AddControlsAndCreateObjects did not create every control. The base
        /// form's picture box is released here explicitly, and then the form itself is closed and
        /// disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose(); 
            }
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard dispose pattern: the designer container is released only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout uses DPI scaling at 96 DPI with a 638 by 455 client area and
        /// auto-scroll enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExcavatorOrRodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExcavatorOrRodForm";
            this.Text = "ExcavatorOrRodForm";
            this.ResumeLayout(false);
        }

        #endregion Construct/Dispose Forms and Add Controls
    }
}
