/*
 * Asks for the northing of an adjustment on a calculator and writes it to dCoordinates.X of the
 * XYZ parameters. Coming from "eastingdetails", it shows a Next button that passes the parameters
 * on to HeightDetailsForm. Coming from "adjustmentdetails", it shows a Use button that stores the
 * value at once and returns to the details form. Only one of the two buttons is created for a
 * given caller, so the other field stays null. The back button likewise chooses its target by
 * prevForm.
 */
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;
using static TorlaLin.Mathematics.LocalTransformations.XYZTransformation;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// This form lets you manually input the northing for a prelocalized
    /// adjustment.
    /// </summary>
    public class NorthingDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Used on both paths: it is prefilled with the current X and parsed on Next or Use.
        /// </summary>
        private Calculator calculator;

        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        private string adjustmentName;
        private string prevForm;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Carries the values entered in earlier steps; only X is changed here.
        /// </summary>
        private XYZParameters xyzParameters;

        private System.ComponentModel.IContainer components;

        public NorthingDetailsForm(MainMenuForm mainMenuFormIncoming,
                                   string adjustmentName,
                                   string prevForm)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;

            AddControlsAndCreateObjects();
        }

        public NorthingDetailsForm(MainMenuForm mainMenuFormIncoming,
                                   string adjustmentName,
                                   string prevForm,
                                   XYZParameters xyzParameters)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;
            this.xyzParameters = xyzParameters;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates the controls.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;

                this.calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);

                calculator.Text = "";

                // prevForm is compared in lower case; a caller matching neither name gets no Use
                // or Next button.
                if (prevForm.ToLower() == "adjustmentdetails")
                {
                    this.UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButtonatDifferentPosition(mainMenuForm, this);
                    UseButton.Pressed += UseButton_Pressed;
                }
                if (prevForm.ToLower() == "eastingdetails")
                {
                    this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;
                }

                LabelSettings();
                // Replaces the empty text with the current northing, so pressing Use or Next
                // without editing keeps that value.
                calculator.Text = xyzParameters.dCoordinates.X.ToString();
            }
            catch (OutOfMemoryException)
            {
            }
        }

        /// <summary>
        /// Draws the form tracking text at the configured offsets from the form's location, then
        /// the northing prompt through DrawToDoCalculatorText.
        /// </summary>
        private void LabelSettings()
        {
            //FormTracking
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.LocalizationNorthing, Graphics_ZalriViaForm);

        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            double x;
            // Text that doesn't parse as a double under the current culture (an empty calculator,
            // for example) leaves the form open and the parameters unchanged.
            if (!double.TryParse(calculator.Text, out x))
            {
                return;
            }
            xyzParameters.dCoordinates.X = x;

            // Passes the updated parameters on to the height step.
            var nextForm = new HeightDetailsForm(mainMenuForm, "", "northingdetails", xyzParameters);
            nextForm.Visible = true;
            nextForm.Activate();

            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // When prevForm matches neither name, the back press does nothing.
            if (prevForm.ToLower() == "adjustmentdetails")
            {
                var adjustmentDetailsForm = new AdjustmentDetailsForm(mainMenuForm, adjustmentName) { Visible = true };
                adjustmentDetailsForm.Activate();
                DisposeAndClose();
            }
            if (prevForm.ToLower() == "eastingdetails")
            {
                // Goes back to the easting step with the same parameters, so the easting value
                // already entered is kept; "adjustments" becomes that form's caller.
                var nextForm = new EastingDetailsForm(mainMenuForm, "", "adjustments", xyzParameters);
                nextForm.Visible = true;
                nextForm.Activate();
                DisposeAndClose();
            }

        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            double x;
            if (!double.TryParse(calculator.Text, out x))
            {
                return;
            }
            xyzParameters.dCoordinates.X = x;
            // Stores the whole parameter set under the existing name before returning to its
            // details.
            mainMenuForm.ex.StoreXYZ(adjustmentName, xyzParameters);

            var adjustmentDetailsForm = new AdjustmentDetailsForm(mainMenuForm, adjustmentName) { Visible = true };
            adjustmentDetailsForm.Activate();
            DisposeAndClose();

        }

        /// <summary>
        /// If you open a new form that shouldn't call this form when pressing the back button, remember
        /// to call this method.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Only the button made for this caller is non-null, so each is checked before
            // disposal.
            if (BackButton != null)
                BackButton.Dispose();

            if (UseButton != null)
                UseButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            // NorthingDetailsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NorthingDetailsForm";
            this.Text = "NorthingDetailsForm";
            this.ResumeLayout(false);
        }
    }
}
