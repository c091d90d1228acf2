/*
 * Shows one projection parameter at a time with a calculator for typing it: the scale factor k0,
 * the central meridian, false easting and northing, or the origin latitude or longitude. The typed
 * value is written into a ProjectionParameters struct. In wizard mode each Next builds a new
 * instance of this form for the following parameter and passes the struct along in the order k0,
 * central meridian, false east, false north, north origin. After north origin it creates the
 * projection under the Helmert name and opens EnterProjectionForm. Outside the wizard a single
 * value is edited, stored under the name, and control returns to EnterProjectionForm.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS {
    internal class ProjectionValuesForm : ZalriVia.GraphicClasses.ZalriViaForm {
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        private ZalriVia.GraphicClasses.PictureBoxButton CalculatorButton;
        /// <summary>
        /// Created in AddControlsAndCreateObjects according to valueToSet. It stays null for
        /// Ellipsoide and ProjectionType, which have no calculator case.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// The parameter this instance edits. In wizard mode it is advanced or stepped back in
        /// place before being handed to the next instance.
        /// </summary>
        private ValueToSet valueToSet;

        /// <summary>
        /// True when the form is one step of the chained wizard. False when a single value is
        /// edited and the user then returns to EnterProjectionForm.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// This is a struct, so each form keeps its own copy. Values typed so far reach later steps
        /// only because the copy is passed into the next form's constructor.
        /// </summary>
        private ProjectionParameters projectionParam;
        /// <summary>
        /// Name under which the projection is created or stored. It is passed on to every following
        /// form.
        /// </summary>
        private string sHelmertName;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Construcor zonder achtergrond te verwijderen !!!
        /// </summary>
        internal ProjectionValuesForm(MainMenuForm mainMenuFormIncoming, ProjectionParameters ProjectionParametersIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sHelmertNameIncoming) {
            this.InitializeComponent();
            this.bWizard = bWizardIncoming;
            this.valueToSet = valueToSetincoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParam = ProjectionParametersIncoming;
            this.sHelmertName = sHelmertNameIncoming;
            // All fields are assigned first, because AddControlsAndCreateObjects reads valueToSet,
            // projectionParam and mainMenuForm.
            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects() {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            this.CalculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            this.CalculatorButton.Pressed += new EventHandler(this.CalculatorButton_Pressed);
            // Hidden by default; only the angle parameters in the switch below make it visible.
            this.CalculatorButton.Visible = false;

            // Chooses the calculator kind by parameter: a scale-factor input for k0, a signed
            // metre input for false east and north, and a signed angle input for the central
            // meridian and both origins.
            switch (this.valueToSet) {
                case ValueToSet.k0:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculator(this);
                    break;
                case ValueToSet.FalseEast:
                case ValueToSet.FalseNorth:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case ValueToSet.CentralMeridian:
                case ValueToSet.NorthOrigin:
                case ValueToSet.EastOrigin:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetLargeValuePlussMinusAngleCalculator(this);
                    this.CalculatorButton.Visible = true;
                    break;
            }
            // Draws the prompt for the parameter. For CentralMeridian the wording depends on the
            // projection type: Transverse Mercator and UTM show the central-meridian text, double
            // stereographic shows the east-origin text, and other types get no prompt.
            switch (this.valueToSet) {
                case ValueToSet.CentralMeridian:
                    switch (this.projectionParam.typeOfProjection) {
                        case TYpeOfProjection.TransverseMercator:
                        case TYpeOfProjection.UniversalTransverseMercator:
                            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_CentralMeridian, Graphics_ZalriViaForm);
                            break;
                        case TYpeOfProjection.doubleStereographic:
                            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Projection_EastOrigin, Graphics_ZalriViaForm);
                            break;
                    }
                    break;
                case ValueToSet.k0:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Scale + "( k0) ", Graphics_ZalriViaForm);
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

        /// <summary>
        /// Disables and hides this form and opens ConvertInProjectionForm, handing it this form and
        /// its calculator. This form is neither closed nor disposed here.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;
            ConvertInProjectionForm convertInProjectionForm = new ConvertInProjectionForm(mainMenuForm, this, calculator);
            convertInProjectionForm.Visible = true;
            convertInProjectionForm.Activate();
            this.Visible = false;
        }
        private void NextButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;
            bool bShouldContinue = true;
            // A k0 of zero stops the step: bShouldContinue becomes false, nothing is stored, and
            // the else branch at the end re-enables the form. Zero is accepted for every other
            // parameter.
            if (this.calculator != null && this.calculator.EnteredNumberIsZero == true) {
                switch (this.valueToSet) {
                    case ValueToSet.k0:
                        bShouldContinue = false;
                        break;
                }
            }
            if (bShouldContinue == true) {
                if (this.calculator != null && this.calculator.EnteredNumberIsZero == true) {
                    this.calculator.Text = "0";
                }
                switch (this.valueToSet) {
                    case ValueToSet.k0:
                        this.projectionParam.dK0 = System.Convert.ToDouble(this.calculator.Text);
                        break;
                    case ValueToSet.CentralMeridian:
                        this.projectionParam.dCentralMeridian = System.Convert.ToDouble(this.calculator.Text);
                        break;
                    case ValueToSet.FalseEast:
                        this.projectionParam.dFalseEast = System.Convert.ToDouble(this.calculator.Text);
                        break;
                    case ValueToSet.FalseNorth:
                        this.projectionParam.dFalseNorth = System.Convert.ToDouble(this.calculator.Text);
                        break;
                    case ValueToSet.NorthOrigin:
                        this.projectionParam.dLatitudeOrigin = System.Convert.ToDouble(this.calculator.Text);
                        break;
                    case ValueToSet.EastOrigin:
                        this.projectionParam.dLongitudeOrigin = System.Convert.ToDouble(this.calculator.Text);
                        break;
                }

                if (this.bWizard) {
                    // The first four wizard values advance valueToSet one step and open a new
                    // instance for the next value with the updated struct copy, then close this
                    // form. NorthOrigin is the last step and ends the sequence.
                    switch (this.valueToSet) {
                        case ValueToSet.Ellipsoide:
                            break;
                        case ValueToSet.k0:
                        case ValueToSet.CentralMeridian:
                        case ValueToSet.FalseEast:
                        case ValueToSet.FalseNorth:
                            switch (this.valueToSet) {
                                case ValueToSet.k0:
                                    this.valueToSet = ValueToSet.CentralMeridian;
                                    break;
                                case ValueToSet.CentralMeridian:
                                    this.valueToSet = ValueToSet.FalseEast;
                                    break;
                                case ValueToSet.FalseEast:
                                    this.valueToSet = ValueToSet.FalseNorth;
                                    break;
                                case ValueToSet.FalseNorth:
                                    this.valueToSet = ValueToSet.NorthOrigin;
                                    break;
                            }
                            ProjectionValuesForm nextValueForm = new ProjectionValuesForm(mainMenuForm, projectionParam, this.bWizard, valueToSet, this.sHelmertName);
                            nextValueForm.Visible = true;
                            nextValueForm.Activate();
                            DisposeAndClose();
                            break;
                        case ValueToSet.NorthOrigin:
                            // The stored position-system settings are passed by ref, so the call
                            // can change the struct held by mainMenuForm itself rather than a
                            // copy.
                            mainMenuForm.ex.CreateNewProjection(this.sHelmertName, this.projectionParam, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                            EnterProjectionForm enterProjectionForm = new EnterProjectionForm(mainMenuForm, this.sHelmertName, this.bWizard);
                            enterProjectionForm.Visible = true;
                            enterProjectionForm.Activate();
                            DisposeAndClose();
                            break;
                    }
                } else {
                    // Outside the wizard the edited value is saved at once, together with the
                    // whole parameter set, under the Helmert name.
                    mainMenuForm.ex.StoreProjectionSevenPoint(this.sHelmertName, this.projectionParam);
                    EnterProjectionForm enterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, bWizard);
                    enterProjectionForm.Visible = true;
                    enterProjectionForm.Activate();
                    DisposeAndClose();
                }
            } else this.Enabled = true;
        }
        /// <summary>
        /// Walks the wizard order backwards. Each value steps to the previous one and opens a new
        /// instance, and from k0 it returns to the ellipsoid choice form. Outside the wizard it
        /// goes back to EnterProjectionForm without storing anything typed. This form is closed
        /// afterwards in every branch.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;
            if (this.bWizard) {
                switch (this.valueToSet) {
                    case ValueToSet.CentralMeridian:
                    case ValueToSet.FalseEast:
                    case ValueToSet.FalseNorth:
                    case ValueToSet.NorthOrigin:
                        switch (this.valueToSet) {
                            case ValueToSet.NorthOrigin:
                                this.valueToSet = ValueToSet.FalseNorth;
                                break;
                            case ValueToSet.FalseNorth:
                                this.valueToSet = ValueToSet.FalseEast;
                                break;
                            case ValueToSet.FalseEast:
                                this.valueToSet = ValueToSet.CentralMeridian;
                                break;
                            case ValueToSet.CentralMeridian:
                                this.valueToSet = ValueToSet.k0;
                                break;
                        }
                        // The struct handed back still holds any values stored by earlier Next
                        // steps, so the previous step starts from that copy.
                        ProjectionValuesForm previousValueForm = new ProjectionValuesForm(mainMenuForm, projectionParam, this.bWizard, valueToSet, this.sHelmertName);
                        previousValueForm.Visible = true;
                        previousValueForm.Activate();
                        break;
                    case ValueToSet.k0:
                        TYpeOfEllipsoideForm ellipsoideForm = new TYpeOfEllipsoideForm(this.mainMenuForm, projectionParam, this.bWizard, this.sHelmertName);
                        ellipsoideForm.Visible = true;
                        ellipsoideForm.Activate();
                        break;
                }
            } else {
                EnterProjectionForm enterProjectionForm = new EnterProjectionForm(this.mainMenuForm, this.sHelmertName, this.bWizard);
                enterProjectionForm.Visible = true;
                enterProjectionForm.Activate();
            }
            this.DisposeAndClose();
        }



        /// <summary>
        /// Unhooks all three button handlers, then disposes the picture box, the buttons and the
        /// calculator before closing and disposing the form. The null checks cover controls that
        /// were never created.
        /// </summary>
        internal override void DisposeAndClose() {
            if (this.BackButton != null) {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null) {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (this.CalculatorButton != null) {
                this.CalculatorButton.Pressed -= new EventHandler(this.CalculatorButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null) {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null) {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null) {
                this.NextButton.Dispose();
            }
            if (this.calculator != null) {
                this.calculator.Dispose();
            }

            UseFulDisposeMethods.Dispose(CalculatorButton);
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Values that define a projection. This form sets six of them; the projection type and
        /// ellipsoid are read or chosen elsewhere, and the standard parallels, azimuth and skew
        /// angle are not touched here.
        /// </summary>
        internal struct ProjectionParameters {
            internal double dK0;
            internal double dCentralMeridian;
            internal double dFalseEast;
            internal double dFalseNorth;
            internal double dLatitudeOrigin;
            internal double dLongitudeOrigin;
            internal TYpeOfProjection typeOfProjection;
            internal Ellipsoid ellipsoid;
            internal double dFirstStandardParallell;
            internal double dSecondStandardParallell;
            internal double dAzimuthAtCentre;
            internal double dAngleFromRectifiedSkewGrid;
            /// <summary>
            /// The argument is not read. Calling this constructor instead of using
            /// default(ProjectionParameters) gives Transverse Mercator on GRS1980 with zeros,
            /// except for a skew grid angle of π/2 where the default would give 0.
            /// </summary>
            internal ProjectionParameters(bool bDummy) {
                dK0 = 0.0d;
                dCentralMeridian = 0.0d;
                dFalseEast = 0.0d;
                dFalseNorth = 0.0d;
                dLatitudeOrigin = 0.0d;
                dLongitudeOrigin = 0.0d;
                typeOfProjection = TYpeOfProjection.TransverseMercator;
                ellipsoid = Ellipsoid.GRS1980;
                dFirstStandardParallell = 0.0d;
                dSecondStandardParallell = 0.0d;
                dAzimuthAtCentre = 0.0d;
                dAngleFromRectifiedSkewGrid = Math.PI / 2;
            }
        }
        /// <summary>
        /// Parameters this form can edit. ProjectionType has no case in any switch of this form, so
        /// it gets neither a calculator nor a prompt.
        /// </summary>
        [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
        internal enum ValueToSet {
            k0,
            Ellipsoide,
            CentralMeridian,
            FalseEast,
            FalseNorth,
            NorthOrigin,
            ProjectionType,
            EastOrigin,
        }
    }
}
