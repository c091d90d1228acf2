/*
 * Collects one numeric map-projection parameter per screen using an on-screen calculator, and
 * carries the growing set of values forward in a ProjectionParameters struct. In wizard mode, each
 * Next stores the entered value and opens a new instance of this form for the following value, in
 * the order k0, CentralMeridian, FalseEast, FalseNorth, NorthOrigin. After the last value the
 * projection is created and EnterProjectionForm is shown. Back walks the same chain in reverse and
 * ends at TYpeOfEllipsoideForm. Outside the wizard a single value is edited and saved with
 * StoreProjectionSevenPoint, and control returns to EnterProjectionForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Calculators;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;

namespace TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection
{
    public class ProjectionValuesForm : ZalriViaForm

    {
        /// <summary>
        /// Holds every projection setting gathered across the wizard forms. Because it is a struct,
        /// it is copied on each assignment and constructor call. Each form therefore edits its own
        /// copy, and changes reach later forms only when the struct is passed on.
        /// </summary>
        public struct ProjectionParameters
        {
            /// <summary>
            /// The bool argument is not read. Calling this constructor sets every offset and
            /// parallel to 0, the type to Transverse Mercator, the ellipsoid to GRS1980 and
            /// dAngleFromRectifiedSkewGrid to π/2 (about 1.5708). The parameterless new
            /// ProjectionParameters() instead leaves every field at its default, so that angle
            /// stays 0.
            /// </summary>
            public ProjectionParameters(bool bDummy)
            {
                dK0 = 0;
                dCentralMeridian = 0;
                dFalseEast = 0;
                dFalseNorth = 0;
                dLatitudeOrigin = 0;
                dLongitudeOrigin = 0;
                typeOfProjection = TYpeOfProjection.TransverseMercator;
                ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                dFirstStandardParallell = 0;
                dSecondStandardParallell = 0;
                dAzimuthAtCentre = 0;
                dAngleFromRectifiedSkewGrid = Math.PI / 2;
            }

            public double dK0;
            public double dCentralMeridian;
            public double dFalseEast;
            public double dFalseNorth;
            public double dLatitudeOrigin;
            public double dLongitudeOrigin;

            public double dFirstStandardParallell;
            public double dSecondStandardParallell;
            public double dAzimuthAtCentre;
            public double dAngleFromRectifiedSkewGrid;

            public TYpeOfProjection typeOfProjection;
            public ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid ellipsoid;
        }
        /// <summary>
        /// Names the single parameter an instance edits and, in the wizard, the step it stands for.
        /// NorthOrigin is stored in dLatitudeOrigin and EastOrigin in dLongitudeOrigin.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ValueToSet
        {
            k0,
            Ellipsoide,
            CentralMeridian,
            FalseEast,
            FalseNorth,
            NorthOrigin,
            ProjectionType,
            EastOrigin
        }

        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        private Controls.PictureBoxButton CalculatorButton;
        /// <summary>
        /// The name under which the projection is created or stored. It is passed unchanged to
        /// every form opened from here.
        /// </summary>
        string sHelmertName;
        ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Reassigned in the Next and Back handlers only so the neighbouring step can be passed to
        /// the new form. This instance is disposed right afterwards.
        /// </summary>
        ValueToSet valueToSet;
        /// <summary>
        /// True chains to the neighbouring step. False saves the single edited value and returns to
        /// EnterProjectionForm.
        /// </summary>
        bool bWizard;
        /// <summary>
        /// This form's copy of the parameters. Next writes the entered value into it before passing
        /// it on, while Back passes it on unchanged.
        /// </summary>
        ProjectionParameters projectionParam;

        #region Constructor
        public ProjectionValuesForm(MainMenuForm mainMenuFormIncoming, ProjectionParameters ProjectionParametersIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sHelmertNameIncoming)
            : base()
        {
            InitializeComponent();
            this.bWizard = bWizardIncoming;
            this.valueToSet = valueToSetincoming;
            this.mainMenuForm = mainMenuFormIncoming;
            // The struct is copied in here, so edits made on this screen do not change the
            // caller's copy.
            this.projectionParam = ProjectionParametersIncoming;
            this.sHelmertName = sHelmertNameIncoming;
            // Runs last because it branches on valueToSet and projectionParam, which must already
            // be assigned.
            AddControlsAndCreateObjects();
        }
        #endregion


        #region public method AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
            // Hidden by default. It is shown only for the three angle values set up below:
            // CentralMeridian, NorthOrigin and EastOrigin.
            CalculatorButton.Visible = false;

            // Picks the calculator kind for the value. k0 gets a scale-factor calculator, the
            // meridian and both origins get a signed angle calculator, and the false easting and
            // northing get a signed metre calculator.
            switch (valueToSet)
            {
                case ValueToSet.k0:
                    calculator = mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculator(this);
                    break;
                case ValueToSet.CentralMeridian:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValuePlussMinusAngleCalculator(this);
                    CalculatorButton.Visible = true;
                    break;
                case ValueToSet.FalseEast:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case ValueToSet.FalseNorth:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case ValueToSet.NorthOrigin:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValuePlussMinusAngleCalculator(this);
                    CalculatorButton.Visible = true;
                    break;
                case ValueToSet.EastOrigin:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValuePlussMinusAngleCalculator(this);
                    CalculatorButton.Visible = true;
                    break;
            }
            // Draws the prompt for the value being entered. This is a separate switch from the
            // calculator choice above, and unlike that one it also covers Ellipsoide.
            switch (valueToSet)
            {
                case ValueToSet.k0:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Scale + "( k0) ", Graphics_ZalriViaForm);
                    break;
                case ValueToSet.CentralMeridian:
                    // For double stereographic, the central meridian step shows the east-origin
                    // prompt, while both Transverse Mercator variants show the central meridian
                    // prompt. In all three cases the value is still stored in dCentralMeridian.
                    switch (projectionParam.typeOfProjection)
                    {
                        case ZalriVia.TYpeOfProjection.doubleStereographic:
                            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_EastOrigin, Graphics_ZalriViaForm);
                            break;
                        case ZalriVia.TYpeOfProjection.TransverseMercator:
                            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_CentralMeridian, Graphics_ZalriViaForm);
                            break;
                        case ZalriVia.TYpeOfProjection.UniversalTransverseMercator:
                            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_CentralMeridian, Graphics_ZalriViaForm);
                            break;
                    }
                    break;
                case ValueToSet.Ellipsoide:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_Ellipsoide, Graphics_ZalriViaForm);
                    break;
                case ValueToSet.FalseEast:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.ProjectionFalseEast, Graphics_ZalriViaForm);
                    break;
                case ValueToSet.FalseNorth:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.ProjectionFalseNorth, Graphics_ZalriViaForm);
                    break;
                case ValueToSet.NorthOrigin:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_NorthOrigin, Graphics_ZalriViaForm);
                    break;
                case ValueToSet.EastOrigin:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_EastOrigin, Graphics_ZalriViaForm);
                    break;
            }
        }
        #endregion

        #region CalculatorButton_Pressed
        /// <summary>
        /// Disables and hides this form, then opens ConvertInProjectionForm, handing it this form
        /// and the current calculator. This form is not disposed here, unlike in the Next and Back
        /// handlers.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            ConvertInProjectionForm getInProjectionForm = new ConvertInProjectionForm(mainMenuForm, this, calculator);
            getInProjectionForm.Visible = true;
            getInProjectionForm.Activate();
            this.Visible = false;
        }
        #endregion

        #region NextButton_Pressed
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form stays disabled on every path that opens another form. It is re-enabled only
            // when the entry is rejected.
            this.Enabled = false;

            // Zero is accepted for every value except k0. A zero k0 stores nothing and only
            // re-enables the form, so the user stays on this step.
            bool bAllowedToEnterZero = true;
            if (calculator.EnteredNumberIsZero == true)
            {
                if (valueToSet == ValueToSet.k0)
                {
                    bAllowedToEnterZero = false;
                }
            }
            if (bAllowedToEnterZero == true)
            {
                if (calculator.EnteredNumberIsZero == true)
                {
                    // Rewrites a zero entry as the text "0" so that the parse below yields 0.0.
                    calculator.Text = "0";
                }
                switch (valueToSet)
                {
                    case ValueToSet.k0:
                        projectionParam.dK0 = System.Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.CentralMeridian:
                        projectionParam.dCentralMeridian = System.Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.FalseEast:
                        projectionParam.dFalseEast = System.Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.FalseNorth:
                        projectionParam.dFalseNorth = System.Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.NorthOrigin:
                        projectionParam.dLatitudeOrigin = System.Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.EastOrigin:
                        projectionParam.dLongitudeOrigin = System.Convert.ToDouble(calculator.Text);
                        break;
                }
                // Each case names the next step, builds a new form with the updated struct, shows
                // it and then disposes this one. The chain shown runs k0, CentralMeridian,
                // FalseEast, FalseNorth, NorthOrigin.
                if (bWizard == true)
                {
                    switch (valueToSet)
                    {
                        case ValueToSet.k0:
                            valueToSet = ValueToSet.CentralMeridian;
                            ProjectionValuesForm getCentral = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                            getCentral.Visible = true;
                            getCentral.Activate();
                            DisposeAndClose();
                            break;


                        case ValueToSet.CentralMeridian:
                            valueToSet = ValueToSet.FalseEast;
                            ProjectionValuesForm getFalseEast = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                            getFalseEast.Visible = true;
                            getFalseEast.Activate();
                            DisposeAndClose();
                            break;


                        case ValueToSet.FalseEast:
                            valueToSet = ValueToSet.FalseNorth;
                            ProjectionValuesForm getFalseNorth = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                            getFalseNorth.Visible = true;
                            getFalseNorth.Activate();
                            DisposeAndClose();
                            break;

                        case ValueToSet.FalseNorth:
                            valueToSet = ValueToSet.NorthOrigin;
                            ProjectionValuesForm getNorthOrigin = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                            getNorthOrigin.Visible = true;
                            getNorthOrigin.Activate();
                            DisposeAndClose();
                            break;
                        case ValueToSet.NorthOrigin:
                            // This is the last wizard step. The collected parameters become a new
                            // projection under sHelmertName, and positionSystemStruct is passed by
                            // ref, so the call can update it in place.
                            mainMenuForm.ex.CreateNewProjection(sHelmertName, projectionParam, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                            EnterProjectionForm getEnterProjectionFormNorthOrgin = new EnterProjectionForm(mainMenuForm, sHelmertName, bWizard);
                            getEnterProjectionFormNorthOrgin.Visible = true;
                            getEnterProjectionFormNorthOrgin.Activate();
                            DisposeAndClose();
                            break;
                        case ValueToSet.Ellipsoide:

                            break;
                    }
                }
                else
                {
                    // Outside the wizard only the one edited field has changed in projectionParam.
                    // The whole struct is stored, and the user returns to EnterProjectionForm.
                    mainMenuForm.ex.StoreProjectionSevenPoint(sHelmertName, projectionParam);
                    EnterProjectionForm getEnterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, bWizard);
                    getEnterProjectionForm.Visible = true;
                    getEnterProjectionForm.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                this.Enabled = true;
            }
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Back keeps nothing entered on this screen: projectionParam is passed back exactly as it
        /// arrived, without the calculator value.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (bWizard == true)
            {
                switch (valueToSet)
                {
                    // Back from the first value returns to the ellipsoid choice. The struct is
                    // passed along, so the type and ellipsoid chosen earlier are kept.
                    case ValueToSet.k0:
                        TYpeOfEllipsoideForm getTypeOfEllipsoideForm = new TYpeOfEllipsoideForm(mainMenuForm, projectionParam, bWizard, sHelmertName);

                        getTypeOfEllipsoideForm.Visible = true;
                        getTypeOfEllipsoideForm.Activate();
                        break;


                    case ValueToSet.CentralMeridian:
                        valueToSet = ValueToSet.k0;
                        ProjectionValuesForm getScaleFactorForm = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                        getScaleFactorForm.Visible = true;
                        getScaleFactorForm.Activate();
                        break;


                    case ValueToSet.FalseEast:
                        valueToSet = ValueToSet.CentralMeridian;
                        ProjectionValuesForm getCentralMeridiand = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                        getCentralMeridiand.Visible = true;
                        getCentralMeridiand.Activate();
                        break;

                    case ValueToSet.FalseNorth:
                        valueToSet = ValueToSet.FalseEast;
                        ProjectionValuesForm getFalseEast = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                        getFalseEast.Visible = true;
                        getFalseEast.Activate();
                        break;

                    case ValueToSet.NorthOrigin:
                        valueToSet = ValueToSet.FalseNorth;
                        ProjectionValuesForm getFalseNorth = new ProjectionValuesForm(mainMenuForm, projectionParam, bWizard, valueToSet, sHelmertName);

                        getFalseNorth.Visible = true;
                        getFalseNorth.Activate();
                        break;
                }


            }
            else
            {

                // Outside the wizard, Back leaves without saving and reopens EnterProjectionForm.
                EnterProjectionForm getEnterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, bWizard);
                getEnterProjectionForm.Visible = true;
                getEnterProjectionForm.Activate();

            }

            // Runs after the switch, so on the listed steps the previous form is already shown
            // when this one closes.
            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Unhooks all three button handlers, then disposes the picture box, both wizard buttons
        /// and the calculator before closing the form. CalculatorButton is released through
        /// UseFulDisposeMethods.Dispose rather than the null-checked pattern used for the others.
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

            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }
            ZalriVia.UseFulDisposeMethods.Dispose(CalculatorButton);

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so disposal here normally passes
            // straight to the base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ProjectionValuesForm
            //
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
