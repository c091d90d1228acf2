/*
 * Shows one step of a wizard where the user types the length of a GPS rod on a meter plus/minus
 * calculator, then stores that length as a float in the shared InfoToStoreCoordinate object. The
 * constructor sets mainMenuForm before AddControlsAndCreateObjects runs, because every setup step
 * reaches its window, calculator, button and bitmap helpers through it. Both button handlers open
 * the neighbouring form (StoreRodCoodinatesForm forward, ExcavatorOrRodForm back), hand it the
 * same InfoToStoreCoordinate instance and fromDigWarn flag, and then dispose this form. The
 * coordinate data therefore travels through the wizard while each window lives for only one step.
 */
#region Using directives

using System;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.MainMenu;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    internal class EnterLengthGPSrod : GraphicClasses.ZalriViaForm
    {    
        /// <summary>
        /// Define required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Class variables

        private GraphicClasses.PictureBoxButton BackButton;
        private GraphicClasses.PictureBoxButton NextButton;

        private GraphicClasses.Calculator calculator;

        /// <summary>
        /// Shared object that collects the data of the coordinate being stored; this form writes
        /// only fLengthGPSRod and passes the same instance on to whichever form opens next.
        /// </summary>
        private InfoToStoreCoordinate infoToStoreCoordinate;
        /// <summary>
        /// Not read by this form; it is only handed on unchanged to the next or previous form.
        /// </summary>
        private bool fromDigWarn;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterLengthGPSrod";
            this.Text = "EnterLengthGPSrod";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EnterLengthGPSrod class.
        /// </summary>
        internal EnterLengthGPSrod(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate infoToStoreCoordinateIncoming, bool fromDigWarn) 
        {
            InitializeComponent();
            // Must be assigned before AddControlsAndCreateObjects below, since that method reads
            // all its helpers through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            infoToStoreCoordinate = infoToStoreCoordinateIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Methods

            #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            // Retry loop: the catch disposes the picture box and any buttons already made, forces
            // a garbage collection and sets this flag so the whole setup runs again; a successful
            // pass clears the flag and ends the loop.
            bool bDisposedAndRestarted = false;
            do
            {
                try
                {
                    mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                    calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                    ButtonSettings();
                    LabelSettings();
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.Length_GPS_rod_151x322(), Graphics_ZalriViaForm);
                    bDisposedAndRestarted = false;
                }

                catch (OutOfMemoryException ex)
                {
                    MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                    MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                    PictureBox_ZalriViaForm.Dispose();
                    if (BackButton != null) { BackButton.Dispose(); }
                    if (NextButton != null) { NextButton.Dispose(); }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    ex.ToString();
                    bDisposedAndRestarted = true;
                }
            } while (bDisposedAndRestarted);
        }
        #endregion

        #region LabelSettings

        private void LabelSettings()
        {
            // Draws the instruction text directly onto the form's graphics instead of adding a
            // label control; the rectangle is given in base coordinates, 40 from the top, and
            // scaled by AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_LengthOfRod, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
        }

        #endregion

        #region DisposeAndClose

        internal override void DisposeAndClose()
        {
            // Each part is checked for null because setup may have stopped partway, and all are
            // released before CloseAndDispose closes the form.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #endregion


        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

            #region NextButton_Pressed

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first stops a second press from reading the calculator and
            // opening another form while this one is closing.
            this.Enabled = false;
            // When the calculator reports that the entry is zero, its text is replaced by "0", so
            // the conversion below gets a plain zero whatever form the entry took.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }
            // Stored before the next form is built, so StoreRodCoodinatesForm receives the new
            // length in the shared object.
            infoToStoreCoordinate.fLengthGPSRod = ZalriVia_ConvertClass.ToSingle(calculator.Text);

            // The next form is created, shown and activated before this one is disposed.
            Form StoreRodCoodinatesForm_Form = (Form)new StoreRodCoodinatesForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn) { Visible = true };
            StoreRodCoodinatesForm_Form.Activate();
            DisposeAndClose();
        }
        #endregion

            #region BackButton_Pressed

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Going back leaves fLengthGPSRod unchanged and returns the same shared object to
            // ExcavatorOrRodForm.
            Form ExcavatorOrRodForm_Form = (Form)new ExcavatorOrRodForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn) { Visible = true };
            ExcavatorOrRodForm_Form.Activate();
            DisposeAndClose();
        }
        #endregion

    }
}
