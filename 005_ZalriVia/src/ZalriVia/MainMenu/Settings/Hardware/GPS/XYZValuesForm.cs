/*
 * Lets the user enter one coordinate of an XYZ parameter set on a calculator screen: northing goes
 * to X, easting to Y and height to Z of xyzParameters.dCoordinates. In wizard mode, Next walks
 * Northing → Easting → Height by opening a fresh XYZValuesForm with the advanced valueToSet and
 * the same xyzParameters. After Height it calls CreateNewXYZ and opens EnterXYZForm. Back walks
 * the reverse order and ends at XYZNameForm. Outside the wizard a single value is edited, stored
 * with StoreXYZ, and EnterXYZForm reopens. Every transition shows the next form before this one is
 * disposed.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.XYZTransformation;
using ZalriVia.GraphicClasses;
using ZalriVia.GeneralClasses;

#endregion

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class XYZValuesForm : ZalriViaForm
    {

        #region Variables

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Created in AddControlsAndCreateObjects for any of the three enum values;
        /// NextButton_Pressed reads its text and zero flag.
        /// </summary>
        private Calculator calculator;
        private Container components = null;
        private ValueToSet valueToSet;
        /// <summary>
        /// True chains through all three values; false edits only the value given to the
        /// constructor.
        /// </summary>
        bool bWizard;
        /// <summary>
        /// Passed on to every following form, so values entered on earlier steps reach CreateNewXYZ
        /// on the last step.
        /// </summary>
        internal XYZParameters xyzParameters;
        /// <summary>
        /// Name the set is created or stored under, and the name handed back to EnterXYZForm.
        /// </summary>
        string sXYZName;

        #endregion

        internal XYZValuesForm(MainMenuForm mainMenuFormIncoming, XYZParameters xyzParametersIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sXYZNameIncoming)
        {

            // initiate
            InitializeComponent();
            bWizard = bWizardIncoming;
            valueToSet = valueToSetincoming;

            mainMenuForm = mainMenuFormIncoming;

            xyzParameters = xyzParametersIncoming;
            sXYZName = sXYZNameIncoming;

            // set up what should appear on screen
            AddControlsAndCreateObjects();


        }

        #region Form stuff

        /// <summary>
        /// Declared order matches the wizard order: Next moves down this list and Back moves up it.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ValueToSet
        {
            Northing,
            Easting,
            Height
        }

        /// <summary>
        /// Sets up the window and tracking line, the back and next buttons, then the calculator,
        /// and finally the per-axis prompt.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // set standard dimensions and positions of main form
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // draw form tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // draw back button (corresponds to left-pointing arrow)
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // draw next button (corresponds to right-pointing arrow)
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            switch (valueToSet)
            {
                case ValueToSet.Northing:
                case ValueToSet.Easting:
                case ValueToSet.Height:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
            }


            // Prompt strings map Northing to Helmert_TransNorth, Easting to Helmert_TransEast and
            // Height to Helmert_Transheight.
            switch (valueToSet)
            {
                case ValueToSet.Northing:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransNorth, Graphics_ZalriViaForm);
                    break;
                case ValueToSet.Height:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Transheight, Graphics_ZalriViaForm);
                    break;
                case ValueToSet.Easting:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransEast, Graphics_ZalriViaForm);
                    break;
            }

        }

        #endregion

        #region Private button methods

        private void NextButton_Pressed(object sender, System.EventArgs e)
        {

            // Disables the form first so a second press cannot open two follow-up forms before
            // this one closes.
            this.Enabled = false;

            if (!calculator.EnteredNumberIsZero)
            {

                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                        xyzParameters.dCoordinates.X = Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.Height:
                        xyzParameters.dCoordinates.Z = Convert.ToDouble(calculator.Text);
                        break;
                    case ValueToSet.Easting:
                        xyzParameters.dCoordinates.Y = Convert.ToDouble(calculator.Text);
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
                }

            }




            // The value has already been written at this point, so each path below only decides
            // which screen comes next.
            if (bWizard)
            {

                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                    case ValueToSet.Easting:
                        // Advances one step: Northing becomes Easting and Easting becomes Height;
                        // the new form then asks for that value.
                        switch (valueToSet)
                        {
                            case ValueToSet.Northing:
                                valueToSet = ValueToSet.Easting;
                                break;
                            case ValueToSet.Easting:
                                valueToSet = ValueToSet.Height;
                                break;
                        }
                        XYZValuesForm xyzValuesForm = new XYZValuesForm(mainMenuForm, xyzParameters, bWizard, valueToSet, sXYZName);
                        xyzValuesForm.Visible = true;
                        xyzValuesForm.Activate();
                        DisposeAndClose();
                        break;
                    case ValueToSet.Height:
                        // Height is the last step: the set is created under sXYZName, and
                        // EnterXYZForm is opened with its extra true argument.
                        mainMenuForm.ex.CreateNewXYZ(sXYZName, xyzParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                        EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, sXYZName, true);
                        enterXYZForm.Visible = true;
                        enterXYZForm.Activate();
                        DisposeAndClose();
                        break;
                }
            }
            else
            {

                // Outside the wizard the edited set is saved at once under the same name.
                mainMenuForm.ex.StoreXYZ(sXYZName, xyzParameters);

                EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, sXYZName);
                enterXYZForm.Visible = true;
                enterXYZForm.Activate();
                DisposeAndClose();

            }
        }

        /// <summary>
        /// Back never reads the calculator, so a value typed on this screen is dropped; values from
        /// earlier steps stay in xyzParameters.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {

            this.Enabled = false;

            if (bWizard)
            {

                // Height goes back to Easting and Easting to Northing; from Northing the user
                // returns to XYZNameForm.
                switch (valueToSet)
                {
                    case ValueToSet.Easting:
                    case ValueToSet.Height:
                        switch (valueToSet)
                        {
                            case ValueToSet.Height:
                                valueToSet = ValueToSet.Easting;
                                break;
                            case ValueToSet.Easting:
                                valueToSet = ValueToSet.Northing;
                                break;
                        }
                        XYZValuesForm xyzValuesForm = new XYZValuesForm(mainMenuForm, xyzParameters, bWizard, valueToSet, sXYZName);
                        xyzValuesForm.Visible = true;
                        xyzValuesForm.Activate();
                        break;

                    case ValueToSet.Northing:

                        // XYZNameForm gets only mainMenuForm, so neither the name nor the entered
                        // values are passed back to it.
                        XYZNameForm xyzNameForm = new XYZNameForm(mainMenuForm);
                        xyzNameForm.Visible = true;
                        xyzNameForm.Activate();

                        break;
                }
            }
            else
            {
                EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, sXYZName);
                enterXYZForm.Visible = true;
                enterXYZForm.Activate();
            }

            // Runs after whichever form was opened above, so the new screen is already visible
            // when this one closes.
            DisposeAndClose();

        }

        #endregion

        #region Protected and Dispose methods

        /// <summary>
        /// Unhooks both button handlers before disposing the picture box, the buttons and the
        /// calculator, then closes the form through UseFulDisposeMethods.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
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

            if (calculator != null)
            {
                calculator.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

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
