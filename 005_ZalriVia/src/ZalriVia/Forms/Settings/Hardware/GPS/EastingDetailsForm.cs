/*
 * Edits the easting, held as the Y member of XYZParameters.dCoordinates, of a local XYZ
 * transformation using an on-screen plus/minus calculator. The prevForm string, compared in
 * lowercase, decides the flow. From "adjustmentdetails" a Use button stores the parameters under
 * adjustmentName and returns to AdjustmentDetailsForm. From "adjustmentdimensions" a Next button
 * hands the same XYZParameters to NorthingDetailsForm as the next wizard step. BackButton_Pressed
 * returns to whichever of three forms prevForm names.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using ZalriVia.GraphicClasses;
using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;
using static TorlaLin.Mathematics.LocalTransformations.XYZTransformation;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{

    public class EastingDetailsForm : ZalriViaForm
    {
        #region Fields
        private Calculator calculator;

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton UseButton;
        private string adjustmentName;

        /// <summary>
        /// Name of the calling form; only "adjustmentdetails", "adjustments" and
        /// "adjustmentdimensions" (in any case) change what this form shows or where it goes.
        /// </summary>
        private string prevForm;
        private TorlaLin.Controls.PictureBoxButton NextButton;

        /// <summary>
        /// Holds the coordinates being edited; the parsed Y value is written here before it is
        /// stored or passed on.
        /// </summary>
        public XYZParameters xyzParameters;
        private IContainer components;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Starts from a new XYZParameters, so the calculator opens showing its default Y.
        /// </summary>
        public EastingDetailsForm(MainMenuForm mainMenuFormIncoming, string adjustmentName, string prevForm)
                                                                                                        : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;
            xyzParameters = new XYZParameters();
            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Continues editing a given XYZParameters, such as one handed on by an earlier wizard
        /// step.
        /// </summary>
        public EastingDetailsForm(MainMenuForm mainMenuFormIncoming, string adjustmentName, string prevForm, XYZParameters xyzParameters)
                                                                                                        : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;
            this.xyzParameters = xyzParameters;
            AddControlsAndCreateObjects();
        }
        #endregion Constructors

        #region Methods
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;

                calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);

                calculator.Text = "";
                // At most one of Use or Next is created; with prevForm "adjustments" neither
                // appears and only Back is available.
                if (prevForm.ToLower() == "adjustmentdetails")
                {
                    UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButtonatDifferentPosition(mainMenuForm, this);
                    UseButton.Pressed += UseButton_Pressed;
                }


                if (prevForm.ToLower() == "adjustmentdimensions")
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;
                }



                LabelSettings();

                // Pre-fills the calculator with the current easting, formatted with the current
                // culture, the same culture TryParse uses in the button handlers.
                calculator.Text = xyzParameters.dCoordinates.Y.ToString();
            }
            catch (OutOfMemoryException)
            {

            }
        }

        /// <summary>
        /// Draws the mode text at the form's Location offset by the tracking-label distances, then
        /// the easting prompt for the calculator.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X +
                 this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                 Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.LocalizationEasting, Graphics_ZalriViaForm);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            double y;
            // Text that is not a number under the current culture, including empty text, leaves
            // the parameters unchanged and keeps this form open.
            if (!double.TryParse(calculator.Text, out y))
            {
                return;
            }
            xyzParameters.dCoordinates.Y = y;

            // Names this form as the previous form of the northing step and passes the updated
            // parameters along.
            var nextForm = new NorthingDetailsForm(this.mainMenuForm, "", "eastingdetails", xyzParameters) { Visible = true };
            nextForm.Activate();
            this.DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The three checks are independent; any other prevForm value leaves this form open
            // with no navigation.
            if(prevForm.ToLower() == "adjustmentdetails")
            {
                var adjustmentDetails = new AdjustmentDetailsForm(this.mainMenuForm, adjustmentName) { Visible = true };
                adjustmentDetails.Activate();
                this.DisposeAndClose();
            }
            if (prevForm.ToLower() == "adjustments")
            {
                var adjustmentDetails = new AdjustmentsForm(this.mainMenuForm) { Visible = true };
                adjustmentDetails.Activate();
                this.DisposeAndClose();
            }
            if (prevForm.ToLower() == "adjustmentdimensions")
            {
                var adjustmentDetails = new AdjustmentDimensionsForm(this.mainMenuForm) { Visible = true };
                adjustmentDetails.Activate();
                this.DisposeAndClose();
            }
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            double y;
            if (!double.TryParse(calculator.Text, out y))
            {
                return;
            }
            xyzParameters.dCoordinates.Y = y;
            // The parameters are stored through mainMenuForm.ex under adjustmentName before the
            // details form is reopened.
            mainMenuForm.ex.StoreXYZ(this.adjustmentName, this.xyzParameters);

            var adjustmentDetails = new AdjustmentDetailsForm(this.mainMenuForm, adjustmentName) { Visible = true };
            adjustmentDetails.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Back and Use are disposed here; UseButton is null unless prevForm was
            // "adjustmentdetails".
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "EastingDetailsForm";
            this.Text = "EastingDetailsForm";
            this.ResumeLayout(false);
        }
        #endregion Methods
    }
}
