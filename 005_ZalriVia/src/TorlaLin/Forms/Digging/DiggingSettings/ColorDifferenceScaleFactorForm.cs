/*
 * Adjusts the current project's difference scale factor in steps of 0.2 and shows the effect on a
 * full-screen image. Minus never writes a value below 0, and Plus raises the value only while it
 * is below 8. Plus, Minus and Factory each write through zalriViaProjectSettingsIO.
 * SetDrawImageValuesFilter then copies the value into drawImageClass and recalculates the color
 * triangles, and Draw puts the rendered bitmap into the form's picture box. The value is read back
 * from the settings each time rather than held in a field. Back opens ThreeDSettingsForm and
 * closes this form after any draw in progress finishes.
 */
using ZalriVia;
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public partial class ColorDifferenceScaleFactorForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton PlussButton;
        private PictureBoxButton MinusButton;
        private PictureBoxButton FactorySettingsButton;

        private DrawImageClass drawImageClass;
        private int iSelectedIndexIncoming;

        /// <summary>
        /// Ceiling for the scale factor, and also the full length of the drawn variation scale.
        /// </summary>
        private float maxValue = 8;
        /// <summary>
        /// Step used by both Plus and Minus.
        /// </summary>
        private float valueToAdd = 0.2f;

        /// <summary>
        /// False only while Draw is replacing the picture. DisposeAndClose waits for it before
        /// disposing drawImageClass.
        /// </summary>
        private bool bFinishedDrawing = true;

        public ColorDifferenceScaleFactorForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexFromVarSet)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexIncoming = iSelectedIndexFromVarSet;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings are applied first, then DrawImageClass is sized from the screen
        /// resolution in RefBucket mode. Values are loaded into drawImageClass before it switches
        /// to the scale-factor view and draws the first frame.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this as ZalriViaForm);
            // Defines size of live image and add controls
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);            

            ButtonSettings();
            LabelSettings();
            drawImageClass.sVariationCalibrationText = string.Empty;
            SetDrawImageValuesFilter();
            drawImageClass.SetModeToMapScaleFactor();
            Draw();
        }

        private void ButtonSettings()
        {
            // Back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // PlussButton
            PlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
            PlussButton.Pressed += new EventHandler(PlussButton_Pressed);

            // MinusButton
            MinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");
            MinusButton.Pressed += new EventHandler(MinusButton_Pressed);

            // Factory settings button
            FactorySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), mainMenuForm.allTextStrings.Navigation_Factory);
            FactorySettingsButton.Pressed += new EventHandler(FactorySettingsButton_Pressed);
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Does nothing if a draw is already marked in progress. ReturnScreenBitmap supplies the
        /// new image, and Refresh repaints before the flag is set back.
        /// </summary>
        private void Draw()
        {
            // Checks if the screen is clear to draw on
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;

                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                PictureBox_ZalriViaForm.Refresh();

                bFinishedDrawing = true;
            }
        }

        /// <summary>
        /// Spins until bFinishedDrawing is true. It then releases drawImageClass and the four
        /// buttons, detaches their handlers and closes the form through UseFulDisposeMethods.
        /// </summary>
        public override void DisposeAndClose()
        {
            do
            {
            } while (!bFinishedDrawing);
            if (drawImageClass != null) { drawImageClass.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose(); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PlussButton != null) { PlussButton.Pressed -= new EventHandler(PlussButton_Pressed); }
            if (MinusButton != null) { MinusButton.Pressed -= new EventHandler(MinusButton_Pressed); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Pressed -= new EventHandler(FactorySettingsButton_Pressed); }
            if (drawImageClass != null) { drawImageClass.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose(); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Only the value before the step is compared with maxValue. For example, 7.8 is raised by
        /// 0.2 to about 8, and at 8 the limit notice opens instead. Enabled is set back to true
        /// only on the path that changes the value.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {            
            Enabled = false;

            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) < maxValue)
            {                
                mainMenuForm.zalriViaProjectSettingsIO.WriteDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) + valueToAdd);
                
                SetDrawImageValuesFilter();
                Draw();

                Enabled = true;
            }
            else
            {
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) { Visible = true }.Activate();
            }
        }

        private void SetMaxVariationDrawImage()
        {
            drawImageClass.fLengthVariationCalibrationScale = maxValue;
            drawImageClass.fVarianCalibrationValue = maxValue - mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
        }

        /// <summary>
        /// Sets the drawn scale length to maxValue and the marker to maxValue minus (maxValue minus
        /// the saved factor), which equals the saved factor. A saved 3.4 gives a marker of 3.4 and
        /// the text "3.4/8", formatted with one decimal in the current culture. The color triangles
        /// are recalculated last so that they use the new value.
        /// </summary>
        private void SetDrawImageValuesFilter()
        {
            drawImageClass.fLengthVariationCalibrationScale = maxValue;
            drawImageClass.fVarianCalibrationValue = drawImageClass.fLengthVariationCalibrationScale - (maxValue - mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));

            drawImageClass.sVariationCalibrationText = mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).ToString("F1") + "/" + maxValue.ToString();

            drawImageClass.gpsGetInfo.RecalculateColorTriangles();
        }

        /// <summary>
        /// Writes CameraVariablesClass.InitialDifferenceScaleFactor over the project's value, then
        /// redraws the same way Plus and Minus do.
        /// </summary>
        private void FactorySettingsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            mainMenuForm.zalriViaProjectSettingsIO.WriteDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, CameraVariablesClass.InitialDifferenceScaleFactor);
            
            SetDrawImageValuesFilter();
            Draw();

            Enabled = true;
        }

        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // Only the value before the step is compared with zero. For example, 0.1 passes and is
            // written as 0, since the result is not allowed below zero.
            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) > 0)
            {
                
                mainMenuForm.zalriViaProjectSettingsIO.WriteDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, Math.Max(0f, mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) - valueToAdd));

                SetDrawImageValuesFilter();
                Draw();

                Enabled = true;
            }
            else
            {
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Opens ThreeDSettingsForm before closing this one, so a form is visible when this one
        /// goes away.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new ThreeDSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose. The finalizer path goes
            // straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Sets a 638 by 455 client size for a 96 DPI design. AddControlsAndCreateObjects applies
        /// the standard window settings afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            // This line sets the DPI
            AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;

            // Size

            ClientSize = new System.Drawing.Size(638, 455);
            Name = "ColorDifferenceScaleFactorForm";
            Text = "ColorDifferenceScaleFactorForm";
            ResumeLayout(false);
        }

        #endregion
    }
}
