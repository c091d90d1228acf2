/*
 * Collects one number of a 2D Helmert transformation per form: translation north, translation
 * east, rotation in arc seconds or scale factor, chosen by ValueToSet. In wizard mode, Next writes
 * the value into the parameters and opens a new instance of this form for the following value, in
 * the order Northing, Easting, RotHeight, ScaleFactor. After the scale factor it calls
 * CreateNewHelmert with TypeOfHelmert.TwoD and opens EnterHelmertForm, while Back walks the same
 * order backwards without storing anything. Outside the wizard, Next writes the one value, calls
 * StoreHelmert2D and returns to EnterHelmertForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using Helmert2DParameters = TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    #region class Helmert2DValuesForm : ZalriViaForm

    /// <summary>
    /// Wizard step for entering one value of a 2D Helmert transformation.
    /// </summary>
    internal class Helmert2DValuesForm : ZalriViaForm
    {
        #region FormctorsAndFields

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Its kind depends on valueToSet, and its Text is parsed into the parameter on Next.
        /// </summary>
        private Calculator calculator;

        /// <summary>
        /// The parameter this form edits. In wizard mode it is moved forward or back just before
        /// the next form is built from it.
        /// </summary>
        private ValueToSet valueToSet;
        /// <summary>
        /// True while walking through all four values and false when one value is edited on its
        /// own; it changes both where Next stores the value and where Back leads.
        /// </summary>
        private bool bWizard;

        /// <summary>
        /// The parameter set being filled. It is handed on to each following form together with
        /// sHelmertName, and this form writes only the field that matches valueToSet.
        /// </summary>
        private Helmert2DParameters helmert3DTransformation;
        private string sHelmertName;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order of the wizard steps: Northing, Easting, RotHeight, ScaleFactor. Next and Back move
        /// one step along this order.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ValueToSet { Northing, Easting, RotHeight, ScaleFactor };

        internal Helmert2DValuesForm(MainMenuForm mainMenuFormIncoming, Helmert2DParameters helmert3DTransformationIncoming,
            bool bWizardIncoming, ValueToSet valueToSetincoming, string sHelmertNameIncoming)
        {
            InitializeComponent();

            // All fields must be set before AddControlsAndCreateObjects, which picks the
            // calculator and the prompt from valueToSet.
            bWizard = bWizardIncoming;
            valueToSet = valueToSetincoming;

            mainMenuForm = mainMenuFormIncoming;
            helmert3DTransformation = helmert3DTransformationIncoming;
            sHelmertName = sHelmertNameIncoming;

            AddControlsAndCreateObjects();

        }//end: Helmert2DValuesForm(MainMenuForm mainMenuFormIncoming, ...)

        #endregion FormctorsAndFields

        #region AddControlsAndCreateObjects
        

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                            Graphics_ZalriViaForm,
                                                            mainMenuForm);


            // The wizard-style back and next buttons are used in both modes.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);


            // Northing and Easting share the large metre calculator with a sign, RotHeight gets
            // the arc-second angle calculator and ScaleFactor its own. The prompt switch below
            // follows the same cases.
            switch (valueToSet)
            {
                case ValueToSet.Northing:
                case ValueToSet.Easting:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;

                case ValueToSet.RotHeight:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    break;

                case ValueToSet.ScaleFactor:
                    calculator = mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculator(this);
                    break;
            }//end: switch (valueToSet)



            switch (valueToSet)
            {
                case ValueToSet.Northing:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransNorth,
                        Graphics_ZalriViaForm);
                    break;

                case ValueToSet.Easting:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransEast,
                        Graphics_ZalriViaForm);
                    break;

                // The rotation prompt adds the arc-second unit text, matching the arc-second
                // calculator.
                case ValueToSet.RotHeight:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Rotheight +
                        " " + mainMenuForm.allTextStrings.GPS_ArcSecond,
                        Graphics_ZalriViaForm);
                    break;

                case ValueToSet.ScaleFactor:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Scale,
                        Graphics_ZalriViaForm);
                    break;
            }//end: switch (valueToSet)
            
        }//end: AddControlsAndCreateObjects()

        #endregion AddControlsAndCreateObjects

        #region EventHandlers


        void NextButton_Pressed(object sender, System.EventArgs e)
        {

            // The form is disabled first so a second press cannot start another transition; only a
            // rejected zero scale factor enables it again.
            this.Enabled = false;

            // A zero entry is accepted for the translations and the rotation. For a zero scale
            // factor nothing is stored or opened and the form is enabled again, so the operator
            // stays on this step.
            if (calculator.EnteredNumberIsZero == false || valueToSet != ValueToSet.ScaleFactor)
            {
                if (calculator.EnteredNumberIsZero) calculator.Text = "0";
                //Depending on the value to Set, feed the
                //transformation with the values. 

                switch (valueToSet)
                {
                    case ValueToSet.Northing:
                        helmert3DTransformation.dNorthing = Convert.ToDouble(calculator.Text);
                        break;

                    case ValueToSet.Easting:
                        helmert3DTransformation.dEasting = Convert.ToDouble(calculator.Text);
                        break;

                    case ValueToSet.RotHeight:
                        helmert3DTransformation.dRotation = Convert.ToDouble(calculator.Text);
                        break;

                    case ValueToSet.ScaleFactor:
                        helmert3DTransformation.scaleFactor = Convert.ToDouble(calculator.Text);
                        break;
                }//end: switch (valueToSet)

                if (bWizard == true)
                {
                    // Northing, Easting and RotHeight share one branch. The inner switch moves
                    // valueToSet one step forward (for example, Easting becomes RotHeight), then a
                    // form for that step opens and this one closes.
                    switch (valueToSet)
                    {
                        case ValueToSet.Northing:
                        case ValueToSet.Easting:
                        case ValueToSet.RotHeight:

                            switch (valueToSet)
                            {
                                case ValueToSet.Northing:
                                    valueToSet = Helmert2DValuesForm.ValueToSet.Easting;
                                    break;

                                case ValueToSet.Easting:
                                    valueToSet = Helmert2DValuesForm.ValueToSet.RotHeight;
                                    break;

                                case ValueToSet.RotHeight:
                                    valueToSet = Helmert2DValuesForm.ValueToSet.ScaleFactor;
                                    break;
                            }


                            Form form = new Helmert2DValuesForm(mainMenuForm,
                                                                    helmert3DTransformation,
                                                                    bWizard,
                                                                    valueToSet,
                                                                    sHelmertName);
                            form.Visible = true;
                            form.Activate();

                            DisposeAndClose();
                            break;

                        case Helmert2DValuesForm.ValueToSet.ScaleFactor:
                            // The last wizard step creates the Helmert under sHelmertName as a 2D
                            // type from all four collected values, with positionSystemStruct
                            // passed by ref.
                            mainMenuForm.ex.CreateNewHelmert(sHelmertName, TypeOfHelmert.TwoD,
                                helmert3DTransformation, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                            // The extra true argument is passed only here, after a new Helmert has
                            // been created.
                            Form form2 = new EnterHelmertForm(mainMenuForm, sHelmertName, true);
                            form2.Visible = true;
                            form2.Activate();

                            DisposeAndClose();
                            break;
                    }//end: switch (valueToSet)

                }//end: if (bWizard == true)
                else
                {
                    // Editing a single value stores the whole parameter set under sHelmertName
                    // with StoreHelmert2D instead of creating a new one.
                    mainMenuForm.ex.StoreHelmert2D(sHelmertName, helmert3DTransformation);

                    Form form = new EnterHelmertForm(mainMenuForm, sHelmertName);
                    form.Visible = true;
                    form.Activate();
                    DisposeAndClose();
                }
            }//end: If (calculator.EnteredNumberIsZero == false)
            else
            {
                this.Enabled = true;
            }

        }//end: NextButton_Pressed()

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back never reads the calculator, so the number on this step is dropped, while values
            // written by earlier Next presses stay in the parameters passed back.
            if (bWizard == true)
            {
                switch (valueToSet)
                {
                    case ValueToSet.Easting:
                    case ValueToSet.RotHeight:
                    case ValueToSet.ScaleFactor:

                        // The inner switch moves valueToSet one step back (for example,
                        // ScaleFactor becomes RotHeight), and a form for that step opens with the
                        // same parameters.
                        switch (valueToSet)
                        {
                            case ValueToSet.ScaleFactor:
                                valueToSet = Helmert2DValuesForm.ValueToSet.RotHeight;
                                break;

                            case ValueToSet.Easting:
                                valueToSet = Helmert2DValuesForm.ValueToSet.Northing;
                                break;

                            case ValueToSet.RotHeight:
                                valueToSet = Helmert2DValuesForm.ValueToSet.Easting;
                                break;
                        }
                        

                        Form form = new Helmert2DValuesForm(mainMenuForm,
                                                                helmert3DTransformation,
                                                                bWizard,
                                                                valueToSet,
                                                                sHelmertName);
                        form.Visible = true;
                        form.Activate();

                        DisposeAndClose();

                        break;

                    // Back from the first step leaves the wizard for EnterHelmertForm, without the
                    // true argument used after the last step.
                    case ValueToSet.Northing:

                        Form form2 = new EnterHelmertForm(mainMenuForm, sHelmertName);
                        form2.Visible = true;
                        form2.Activate();

                        DisposeAndClose();

                        break;
                }//end: switch (valueToSet)
            }//end: if (bWizard == true)
            else
            {
                // Outside the wizard, Back returns to EnterHelmertForm without storing the entered
                // value.
                Form form3 = new EnterHelmertForm(mainMenuForm, sHelmertName);
                form3.Visible = true;
                form3.Activate();

                DisposeAndClose();
            }

        }//end: BackButton_Pressed()

        #endregion EventHandlers

        #region DisposeAndClose


        public override void DisposeAndClose()
        {

            // Fields are null-checked because they stay null until setup assigns them. Handlers
            // are removed before the picture box, both buttons and the calculator are disposed,
            // and CloseAndDispose(this) comes last.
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


        }//end: DisposeAndClose()


        #endregion DisposeAndClose

        #region Windows Form Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Helmert2DValuesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }//end: InitializeComponent()


        #endregion WindowsFormDesigner

    }//end: internal class Helmert2DValuesForm : ZalriViaForm

    #endregion //end: class Helmert2DValuesForm
}//end: namespace ZalriVia.
