/*
 * Shows one step of a parameter wizard where the user picks plus or minus on a calculator for a
 * height value ("Plusshøyde") and sees a matching picture. The constructor stores the caller's
 * objects and then builds the buttons and the calculator through helper methods reached via
 * mainMenuForm.gmc. Each plus or minus press sets bPluss and redraws the header, the prompt and
 * the picture onto the form's shared graphics surface. DisposeAndClose detaches the event handlers
 * before it disposes the controls and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses;
using TorlaLin.Forms.Digging;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;


namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    public class ReferenceHeightForm : ZalriViaForm
    {
        /// <summary>
        /// Created by the button helper rather than the designer. Which style is created depends on
        /// bWizard.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;

        /// <summary>
        /// Temporary parameter holder handed in by the caller and kept for the lifetime of the
        /// form.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;


        private ZalriVia.GraphicClasses.Calculator calculator;

        /// <summary>
        /// When true, wizard-style Back and Next buttons are built; when false, a regular Back
        /// button and a calculator Save button are built. It is read only while the controls are
        /// created.
        /// </summary>
        private Boolean bWizard;

        private PreviousForm previousFormEnum;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts true, so the first drawing shows the plus picture. Only the calculator's plus and
        /// minus handlers change it.
        /// </summary>
        private bool bPluss = true;

        // ##################
        // START / CONSTUCTOR
        // ##################
        public ReferenceHeightForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            // Runs first so that size and DPI scaling are in place before the helpers position
            // controls and draw.
            InitializeComponent();

            // First sets the mainMenuForm-object 
            this.mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = setParametersTempClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            // Must come after the assignments above, because building the controls dereferences
            // mainMenuForm.
            this.AddControlsAndCreateObjects();
        }
        // ################
        // ADD CONTROLS
        // ################
        public override void AddControlsAndCreateObjects()
        {
            // Initialize settings for the Form Window style 
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Back button
            if (bWizard)
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            // The handler is attached after either branch, so both button styles share the same
            // Pressed handler.
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Next button
            if (bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // Add Plus/Minus-calculator for Plusshøyde
            calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            // Clears any preset caption so the prompt drawn by DrawPicture is the only label text.
            calculator.Text = "";
            calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

            // The initial drawing uses the starting value of bPluss, which is true, so the plus
            // picture appears first.
            this.DrawPicture();
            
        }

        /// <summary>
        /// Redraws everything on each call: the tracking header, the "Plusshøyde" prompt, and one
        /// of two 128x128 images chosen by bPluss. Repeated calls therefore paint over the previous
        /// picture instead of adding to it.
        /// </summary>
        private void DrawPicture()
        {
            // Add header
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // Add header
            this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Plusshøyde", this.Graphics_ZalriViaForm);

            // Add picture
            if ( bPluss )
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.RefBucketButton_128x128(), this.Graphics_ZalriViaForm);
            }
            else
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.redo_128x128(), this.Graphics_ZalriViaForm);
            }
            // Forces an immediate repaint so that the content drawn on the form graphics becomes
            // visible.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            // Sets pluss variable to false, then redraws picture
            bPluss = false;
            // Redrawing straight away makes the picture follow the selected sign without waiting
            // for a paint event.
            this.DrawPicture();
        }

        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            // Sets pluss variable to true, then redraws picture
            bPluss = true;
            this.DrawPicture();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the necessary disposal of all objects created by this form
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                // Unsubscribing with a new delegate works because delegates compare equal when
                // they have the same target and method.
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (this.calculator != null)
            {
                // The calculator's two events are detached separately, each guarded by its own
                // null check.
                this.calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }
            if (this.calculator != null)
            {
                this.calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }
            // Dispose PictureBox_ZalriViaForm
            if (this.PictureBox_ZalriViaForm != null)
            {
                // The handlers are removed first so that no event can reach this form while its
                // controls are being disposed.
                this.PictureBox_ZalriViaForm.Dispose();
            }

            // Dispose back and next buttons and the calculator
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }

            // Close this form and call garbage collector
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up all used resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, when disposing is
            // true, and not on the finalizer path.
            if ((disposing) && (components != null))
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
            // set autoscale scaling so Framework resizes accordingly to smaller screen
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
