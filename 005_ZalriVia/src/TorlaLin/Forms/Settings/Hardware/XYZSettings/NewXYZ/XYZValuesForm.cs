/*
 * Asks for one coordinate of an XYZ shift on a calculator. It either steps through northing,
 * easting and height as a wizard, or edits a single value of an existing entry. Each form instance
 * handles one value. Moving on means building a new instance with the same parameters, the same
 * name and the next ValueToSet, then closing this one. Northing is written to dCoordinates.X,
 * easting to Y and height to Z. In wizard mode the entry is created only after height is
 * confirmed; otherwise the changed value is stored at once and the details form reopens.
 */
using System;
using System.Reflection;
using TorlaLin.Forms.MainMenu;
using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;
using static TorlaLin.Mathematics.LocalTransformations.XYZTransformation;

namespace TorlaLin.Forms.Settings.Hardware.XYZSettings.NewXYZ
{
    public partial class XYZValuesForm : ZalriViaForm
    {
        #region components and objects to be used

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Numeric entry widget read by NextButton_Pressed; AddControlsAndCreateObjects creates it
        /// for each of the three values.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;

        #endregion components and objects to be used

        #region kind of carrier of settings between the different forms

        //determines which value should be set and kind of where it is in the loop
        private ValueToSet valueToSet;

        //determines if this is as a wizard that starts with northing, and continues.
        private bool bWizard;

        //where values are stored
        public XYZParameters xyzParameters;

        //the name of the XYZ that is being dealt with
        private string sXYZName;

        //possible values to be set for XYZ
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ValueToSet { Northing, Easting, Height };

        #endregion kind of carrier of settings between the different forms

        #region Constructor and Form Stuffs

        public XYZValuesForm(MainMenuForm mainMenuFormIncoming,
            XYZParameters xyzParametersIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sXYZNameIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            valueToSet = valueToSetincoming;
            mainMenuForm = mainMenuFormIncoming;
            xyzParameters = xyzParametersIncoming;
            // All fields must be set before AddControlsAndCreateObjects, which reads valueToSet to
            // choose the prompt and mainMenuForm for every helper.
            sXYZName = sXYZNameIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            // All three values use the same calculator.
            switch (valueToSet)
            {
                case ValueToSet.Northing:
                case ValueToSet.Height:
                case ValueToSet.Easting:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
            }

            //draw what is going to be registered:
            switch (valueToSet)
            {
                // Each value gets its own prompt string, drawn above the calculator.
                case ValueToSet.Northing:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransNorth, Graphics_ZalriViaForm);
                    break;

                case ValueToSet.Height:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Transheight, Graphics_ZalriViaForm);
                    break;

                case ValueToSet.Easting:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransEast, Graphics_ZalriViaForm);
                    break;

                default:
                    break;
            }
        }

        #endregion Constructor and Form Stuffs

        #region Events

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabled so a repeated press cannot advance twice while the next form is being
            // built.
            this.Enabled = false;
            if (!calculator.EnteredNumberIsZero)
            {
                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                        // For example, 6543210.25 typed on the northing step becomes
                        // dCoordinates.X = 6543210.25.
                        xyzParameters.dCoordinates.X = Convert.ToDouble(calculator.Text);
                        break;

                    case ValueToSet.Height:
                        xyzParameters.dCoordinates.Z = Convert.ToDouble(calculator.Text);
                        break;

                    case ValueToSet.Easting:
                        xyzParameters.dCoordinates.Y = Convert.ToDouble(calculator.Text);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                        xyzParameters.dCoordinates.X = 0;
                        break;

                    case ValueToSet.Height:
                        xyzParameters.dCoordinates.Z = 0;
                        break;

                    case ValueToSet.Easting:
                        xyzParameters.dCoordinates.Y = 0;
                        break;

                    default:
                        break;
                }
            }

            //if there should be another calcultor form, and this is a wizard
            if (bWizard)
            {
                // The wizard goes Northing to Easting and Easting to Height. After Height the
                // entry is created and the method returns without building another values form.
                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                        valueToSet = ValueToSet.Easting;
                        break;

                    case ValueToSet.Easting:
                        valueToSet = ValueToSet.Height;
                        break;

                    case ValueToSet.Height:
                        // Creates the stored entry from the name and the three collected values.
                        // The position system struct is passed by ref so the call can update the
                        // shared struct in place.
                        mainMenuForm.ex.CreateNewXYZ(sXYZName, xyzParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                        EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, sXYZName, true);
                        enterXYZForm.Visible = true;
                        enterXYZForm.Activate();
                        DisposeAndClose();
                        return;

                    default:
                        return;
                }

                // Reached only after Northing or Easting. valueToSet now holds the next step, so
                // the new form asks for that value and carries the values gathered so far.
                XYZValuesForm xYZValuesFormEasting = new XYZValuesForm(mainMenuForm,
                    xyzParameters, bWizard, valueToSet, sXYZName);
                xYZValuesFormEasting.Visible = true;
                xYZValuesFormEasting.Activate();
                DisposeAndClose();
            }
            else
            {
                // When editing a single value, the whole parameter set, including the one changed
                // coordinate, is stored under the existing name.
                mainMenuForm.ex.StoreXYZ(sXYZName, xyzParameters);
                EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, sXYZName);
                enterXYZForm.Visible = true;
                enterXYZForm.Activate();
                DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled so a repeated press cannot open two forms.
            this.Enabled = false;
            if (bWizard)
            {
                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                        // Back from the first step returns to the name form. Only mainMenuForm is
                        // passed, so the name and parameters are not carried back and the wizard
                        // starts over.
                        XYZNameForm xyznameform = new XYZNameForm(mainMenuForm);
                        xyznameform.Visible = true;
                        xyznameform.Activate();
                        DisposeAndClose();
                        break;

                    case ValueToSet.Easting:
                    case ValueToSet.Height:
                        // Steps back one value and reopens a values form with the same parameters
                        // and name, so values already set stay in the object.
                        switch (valueToSet)
                        {
                            case ValueToSet.Easting:
                                valueToSet = ValueToSet.Northing;
                                break;

                            case ValueToSet.Height:
                                valueToSet = ValueToSet.Easting;
                                break;

                            default:
                                break;
                        }
                        XYZValuesForm xYZValuesFormEasting = new XYZValuesForm(mainMenuForm,
                            xyzParameters, bWizard, valueToSet, sXYZName);
                        xYZValuesFormEasting.Visible = true;
                        xYZValuesFormEasting.Activate();
                        DisposeAndClose();
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Outside the wizard, back leaves without storing anything; xyzParameters is not
                // changed on this path.
                EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, sXYZName);
                enterXYZForm.Visible = true;
                enterXYZForm.Activate();
                DisposeAndClose();
            }
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            // The calculator is disposed with the buttons before the shared close helper closes
            // the form.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Events
    }
}
