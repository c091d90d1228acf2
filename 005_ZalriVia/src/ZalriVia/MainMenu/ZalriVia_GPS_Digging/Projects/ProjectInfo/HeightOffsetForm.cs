/*
 * Edits a project's height adjustment with a plus/minus meter calculator. The value is shown with
 * the sign opposite to the one stored: loading negates the stored value and rounds it to three
 * decimals, and saving negates it again before writing. After saving, gpsInformation recomputes
 * its transformation and height values so the new offset takes effect. The picture switches
 * between the up and down offset image according to the sign test on the calculator text. Save and
 * Back both return to EnterProjectForm and dispose this form.
 */
using System;

using ZalriVia.GraphicClasses;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ProjectInfo
{
    internal class HeightOffsetForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region VariablesAndConstructor

        /// <summary>
        /// Not used here; handed on unchanged to EnterProjectForm together with toReturnTo.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;
        ZalriViaProjectsValues.ToReturnTo toReturnTo = ZalriViaProjectsValues.ToReturnTo.Nothing;

        ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        ZalriVia.GraphicClasses.PictureBoxButton SaveButton;

        ZalriVia.GraphicClasses.Calculator calculator;

        string sProjectName;

        private System.ComponentModel.IContainer components = null;

        internal HeightOffsetForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            toReturnTo = toReturnToIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;

            AddControlsAndCreateObjects();
        }

        #endregion VariablesAndConstructor
        #region AddControlsAndEvents

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);            
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // A meter calculator with plus and minus keys, so the user can enter the sign of the
            // offset.
            calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            calculator.TextChanged += new ZalriVia.GraphicClasses.Calculator.TextChangedEventHandler(calculator_TextChanged);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Project_HeightAdjusted, Graphics_ZalriViaForm);
            // Loads the stored value with its sign reversed: a stored 0.25 is shown as -0.25. The
            // TextChanged handler is already attached at this point, so any change event the
            // calculator raises here draws the first picture.
            calculator.Text = Convert.ToString(Math.Round(-Convert.ToDouble(mainMenuForm.zalriViaProjectSettingsIO.ReadProjectHeightAdjusted(sProjectName)), 3));
        }
        #endregion AddControlsAndEvents
        #region events
        void calculator_TextChanged(object sender, EventArgs e)
        {
            // A true result from PlussMinusInText draws the downward image; otherwise the upward
            // one.
            if (calculator.PlussMinusInText())
            {
                DrawMinus();
            }
            else
            {
                DrawPluss();
            }
        }

        /// <summary>
        /// Draws the downward offset image into the form graphics; Refresh is needed to show it.
        /// </summary>
        private void DrawMinus()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Vertical_Offset_540x395_down(), Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }

        private void DrawPluss()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Vertical_Offset_540x395_up(), Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }        

        /// <summary>
        /// Zero is normalised to "0" so the conversion below gets a plain number.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }
            double newHeightAdjzusted = Convert.ToDouble(calculator.Text);
            // Reverses the display sign back to the stored convention: entering -0.5 stores 0.5.
            newHeightAdjzusted = -newHeightAdjzusted;

            // Rounded to three decimals, matching the precision used when loading.
            mainMenuForm.zalriViaProjectSettingsIO.WriteProjectHeightAdjusted(sProjectName, Convert.ToString(Math.Round(newHeightAdjzusted, 3)));
            // Runs after the write so the recomputed values use the new offset.
            mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

            GoToEnterProjectAndClose();
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToEnterProjectAndClose();
        }

        /// <summary>
        /// Shows the project form first and then disposes this one; both Save and Back end here.
        /// </summary>
        private void GoToEnterProjectAndClose()
        {
            EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo);
            enterProjectForm.Visible = true;
            enterProjectForm.Activate();

            DisposeAndClose();
        }
        #endregion events
        #region DisposeAndClose
        /// <summary>
        /// Unsubscribes TextChanged and the button handlers before disposing the picture box,
        /// buttons and calculator, then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            calculator.TextChanged -= new ZalriVia.GraphicClasses.Calculator.TextChangedEventHandler(calculator_TextChanged);
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer disposal; components is never assigned in this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion DisposeAndClose
        #region InitializeComponent

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HeightOffsetForm";
            this.Text = "HeightOffsetForm";
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent
    }
}
