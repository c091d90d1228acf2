/*
 * Lets the user view and change a project's height adjustment through a plus/minus meter
 * calculator. The calculator shows the stored value with its sign flipped, and saving flips it
 * back, so the stored value and the value on screen have opposite signs. Each text change switches
 * the picture between an upward and a downward offset. Save writes the value and refreshes the GPS
 * height data. Both Save and Back then reopen EnterProjectForm with the same navigation arguments
 * and dispose this form.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using ZalriVia.Presentation.Components;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Projects
{
    /// <summary>
    /// The two navigation values are not used here; they are only passed on to EnterProjectForm
    /// when this form exits.
    /// </summary>
    public class HeightOffsetForm : ZalriViaForm
    {
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private ToReturnTo toReturnTo;

        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;

        private Calculator calculator;
        /// <summary>
        /// Name of the project whose height adjustment is read and written.
        /// </summary>
        private string sProjectName;
        private IContainer components;

        /// <summary>
        /// All fields are assigned before AddControlsAndCreateObjects, which reads sProjectName to
        /// load the current value.
        /// </summary>
        public HeightOffsetForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ToReturnTo toReturnToIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);


            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);


            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            this.SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);

            this.calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            // The TextChanged handler is attached before the initial value is placed in the
            // calculator.
            this.calculator.TextChanged += new Calculator.TextChangedEventHandler(this.calculator_TextChanged);
            this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Project_HeightAdjusted, Graphics_ZalriViaForm);
            // Shows the stored value negated and rounded to three decimals; a stored 0.25 appears
            // as -0.25.
            this.calculator.Text = Convert.ToString(Math.Round(Convert.ToDouble(mainMenuForm.zalriViaProjectSettingsIO.ReadProjectHeightAdjusted(this.sProjectName)) * -1, 3));
        }

        private void calculator_TextChanged(object sender, EventArgs e)
        {
            // A plus/minus sign in the text selects the downward picture; otherwise, including for
            // zero, the upward picture is shown.
            if (this.calculator.PlussMinusInText())
            {
                DrawMinus();
            }
            else
            {
                DrawPluss();
            }
        }

        private void DrawMinus()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Vertical_Offset_540x395_down(), Graphics_ZalriViaForm);
            // Refresh makes the newly drawn picture visible at once; DrawPluss does the same.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        private void DrawPluss()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Vertical_Offset_540x395_up(), Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // A zero entry is replaced by the text 0 before the text is parsed.
            if (this.calculator.EnteredNumberIsZero)
            {
                this.calculator.Text = 0.ToString();
            }

            double numberInCalculator = Convert.ToDouble(this.calculator.Text);
            // Sign flipped back: entering 0.4 stores -0.4, which shows as 0.4 the next time the
            // form opens.
            numberInCalculator = -numberInCalculator;

            mainMenuForm.zalriViaProjectSettingsIO.WriteProjectHeightAdjusted(this.sProjectName, Convert.ToString(Math.Round(numberInCalculator, 3)));
            // Called after the write, so the GPS height data is rebuilt from the newly saved
            // adjustment.
            mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

            GoToEnterProjectAndClose();
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.GoToEnterProjectAndClose();
        }

        /// <summary>
        /// Opens the project screen first and disposes this form afterwards.
        /// </summary>
        private void GoToEnterProjectAndClose()
        {
            EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, toReturnTo);
            enterProjectForm.Visible = true;
            enterProjectForm.Activate();

            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are removed before their controls are disposed, then the picture box,
            // buttons and calculator are disposed and the form is closed.
            calculator.TextChanged -= new Calculator.TextChangedEventHandler(calculator_TextChanged);

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HeightOffsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HeightOffsetForm";
            this.Text = "HeightOffsetForm";
            this.ResumeLayout(false);

        }
    }
}
