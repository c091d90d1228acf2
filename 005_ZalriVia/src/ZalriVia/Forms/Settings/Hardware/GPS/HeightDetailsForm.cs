/*
 * Lets the user enter the Z (height) value of an XYZParameters object on a calculator screen,
 * reached either from an adjustment-details screen or from a step-by-step wizard. The prevForm
 * string, compared in lower case, decides which buttons are built: Use for "adjustmentdetails",
 * Next for "northingdetails" or "adjustmentdimensions", and Back in every case. Next and Use parse
 * the calculator text, write it into xyzParameters.dCoordinates.Z and open the following screen,
 * and Use also stores the parameters under adjustmentName first. Each navigation creates and
 * activates the target form before disposing this one.
 */
using ZalriVia.GraphicClasses;
namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    #region Using Directives

    using ZalriVia.Geodesy;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms;
    using TorlaLin.Forms.MainMenu;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;
    using static TorlaLin.Mathematics.LocalTransformations.XYZTransformation;

    #endregion

    public class HeightDetailsForm : ZalriViaForm
    {
        #region Fields

        /// <summary>
        /// Holds the height as text; it is prefilled from xyzParameters and parsed by the Next and
        /// Use handlers.
        /// </summary>
        private Calculator calculator;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Key under which Use stores the parameters; it is also handed back to
        /// AdjustmentDetailsForm.
        /// </summary>
        private string adjustmentName;
        /// <summary>
        /// Name of the calling screen, compared in lower case to pick the extra button and the Back
        /// target; it must not be null, since ToLower is called on it.
        /// </summary>
        private string prevForm;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Passed on to the next or previous screen, carrying any Z written here.
        /// </summary>
        private XYZParameters xyzParameters;
        private Container components = null;

        #endregion

        public HeightDetailsForm(MainMenuForm mainMenuFormIncoming, string adjustmentName, string prevForm)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;
            AddControlsAndCreateObjects();
        }

        public HeightDetailsForm(MainMenuForm mainMenuFormIncoming, string adjustmentName, string prevForm, XYZParameters xyzParameters)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;
            this.xyzParameters = xyzParameters;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Only OutOfMemoryException is caught and swallowed, leaving the form partly built,
            // which is why disposal checks each button for null.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);

                // Cleared first so the calculator holds no text if a later step throws before the
                // prefill at the end.
                calculator.Text = "";

                if (prevForm.ToLower() == "adjustmentdetails")
                {
                    UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButtonatDifferentPosition(mainMenuForm, this);
                    UseButton.Pressed += new System.EventHandler(UseButton_Pressed);
                }
                // Both wizard predecessors get Next instead of Use; any other prevForm value gets
                // only Back.
                if (prevForm.ToLower() == "northingdetails" || prevForm.ToLower() == "adjustmentdimensions")
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                }

                LabelSettings();

                // Runs last, after the labels are drawn, and formats with the current culture, the
                // same culture the Next and Use handlers parse with.
                calculator.Text = xyzParameters.dCoordinates.Z.ToString();
            }
            catch (OutOfMemoryException)
            {
            }
        }

        #region Clearing Methods

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), base.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, base.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Draws the Digging_Height text through the calculator-prompt helper.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height, this.Graphics_ZalriViaForm);
        }

        #endregion

        #region PictureBox Pressed/Changed Methods

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Parses with the current culture, matching the prefill format; for example, "12,5"
            // under a comma-decimal culture gives 12.5. Empty or non-numeric text is rejected
            // and the screen stays open.
            double z;
            if (!double.TryParse(calculator.Text, out z))
            {
                return;
            }
            xyzParameters.dCoordinates.Z = z;
            // Passes "heightdetails" as the previous-form name together with the updated
            // parameters; the new form is activated before this one is disposed.
            new NameDetailsForm(mainMenuForm, "", "heightdetails", xyzParameters) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The three names differ, so at most one branch runs; an unmatched prevForm leaves
            // Back doing nothing. Text typed into the calculator is not written to xyzParameters
            // on any of these paths.
            if (prevForm.ToLower() == "adjustmentdetails")
            {
                new AdjustmentDetailsForm(mainMenuForm, adjustmentName) { Visible = true }.Activate();
                this.DisposeAndClose();
            }

            if (prevForm.ToLower() == "northingdetails")
            {
                // Reopens the northing step with "eastingdetails" as its previous-form name and
                // the current parameters.
                new NorthingDetailsForm(mainMenuForm, "", "eastingdetails", xyzParameters) { Visible = true }.Activate();
                this.DisposeAndClose();
            }

            if (prevForm.ToLower() == "adjustmentdimensions")
            {
                new AdjustmentDimensionsForm(mainMenuForm) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            double z;
            // Same culture-dependent parse as NextButton_Pressed; invalid text stores nothing and
            // keeps the form open.
            if (!double.TryParse(calculator.Text, out z))
            {
                return;
            }
            xyzParameters.dCoordinates.Z = z;

            // Z is set before storing, so the stored parameters include the new height;
            // AdjustmentDetailsForm opens only after the store returns.
            mainMenuForm.ex.StoreXYZ(adjustmentName, xyzParameters);

            new AdjustmentDetailsForm(mainMenuForm, adjustmentName) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        #endregion

        #region IForm Methods

        public override void DisposeAndClose()
        {
            // UseButton exists only when prevForm was "adjustmentdetails", and either button may
            // be missing after a caught OutOfMemoryException.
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

        #endregion

        #region Dispose Methods

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not in a finalizer pass.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Fixed 638 by 455 client size, scaled by DPI against a 96 DPI design.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            ClientSize = new Size(638, 455);
            this.Name = "HeightDetailsForm";
            this.Text = "HeightDetailsForm";
            this.ResumeLayout(false);
        }
    }
}
