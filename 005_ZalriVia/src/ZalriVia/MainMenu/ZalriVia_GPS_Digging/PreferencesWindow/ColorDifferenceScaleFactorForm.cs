/*
 * Lets the user step a per-project difference scale up or down by 0.2 between 0 and 8, or reset it
 * to CameraVariablesClass.InitialDifferenceScaleFactor, with a preview drawn by DrawImageClass.
 * Each button handler writes the new value for CurrentProject through zalriViaProjectSettingsIO.
 * SetDrawImageValuesFilter then copies the value into the drawing object and recalculates its
 * colour triangles, and Draw puts a fresh bitmap into the picture box. bFinishedDrawing is shared
 * by Draw and DisposeAndClose, so closing waits for any drawing under way. The back button opens
 * ThreeDSettingsForm and closes this form.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;
using System.Windows.Forms;
using System.Drawing;
using CalriLio;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    /// <summary>
    /// Summary description for ColorDifferenceScaleFactorForm.
    /// </summary>
    class ColorDifferenceScaleFactorForm : ZalriViaForm
    {

        #region VARIABLES
        /// <summary>
        /// Designer container; Dispose(bool) releases it only when disposing and only if it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The upper limit checked before raising the value, and also the full length of the
        /// preview scale.
        /// </summary>
        float maxValue = 8f;
        /// <summary>
        /// Step size used by both the plus and the minus button.
        /// </summary>
        float valueToAdd = 0.2f;
        PictureBoxButton BackButton;
        /// <summary>
        /// Placed in the bottom-right button slots (3,1), (4,1) and (1,1). Each one is unhooked and
        /// released in DisposeAndClose.
        /// </summary>
        PictureBoxButton PlussButton, MinusButton, FactorySettingsButton;
        /// <summary>
        /// Renders the preview bitmap; it is created with the screen resolution as its size and in
        /// RefBucket mode before any values are set on it.
        /// </summary>
        DrawImageClass drawImageClass;
        /// <summary>
        /// Index passed in by the caller and kept for the life of the form.
        /// </summary>
        int iSelectedIndexIncoming;
        /// <summary>
        /// Set to false while Draw builds and assigns the bitmap; DisposeAndClose waits until it is
        /// true again.
        /// </summary>
        bool bFinishedDrawing = true;
        #endregion VARIABLES
        #region CONSTRUCTORS

        /// <summary>
        /// mainMenuForm is assigned before AddControlsAndCreateObjects, because that method reads
        /// it to create both the window settings and the drawing object.
        /// </summary>
        internal ColorDifferenceScaleFactorForm(MainMenuForm mainMenuFormIncoming,
                        int iSelectedIndexFromVarSet)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexIncoming = iSelectedIndexFromVarSet;
            AddControlsAndCreateObjects();

        }
        #endregion CONSTRUCTORS
        #region METHODS

      /// <summary>
      /// The drawing object must exist before the handlers can fire and before the values are set.
      /// The map scale factor mode is chosen only after the values are copied in, and the first
      /// Draw comes last.
      /// </summary>
      internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);

            ButtonSettings();
            LabelSettings();
            this.drawImageClass.sVariationCalibrationText = string.Empty;
            SetDrawImageValuesFilter();
            drawImageClass.SetModeToMapScaleFactor();
            Draw();

        }
        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            PlussButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), PNGImageNamed.Navigate_plus128x128(),
                                                                          "");
            PlussButton.Pressed += PlussButton_Pressed; ;

            MinusButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), PNGImageNamed.Navigate_minus_128x128(),
                                                                                     "");
            MinusButton.Pressed += MinusButton_Pressed; ;

            FactorySettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), PNGImageNamed.Factory_128x128(),
                                                                                      this.mainMenuForm.allTextStrings.Navigation_Factory);
            FactorySettingsButton.Pressed += FactorySettingsButton_Pressed;

        }

        private void LabelSettings()
        {

        }
        /// <summary>
        /// When a Draw is already under way, the call returns without drawing, so two bitmaps are
        /// never assigned at once.
        /// </summary>
        private void Draw()
        {
            if (bFinishedDrawing == true)
            {
                bFinishedDrawing = false;//"flagerbollen"
                this.PictureBox_ZalriViaForm.Image = (Image)drawImageClass.ReturnScreenBitmap();
                this.PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }//END" flagerbollen" of finished drawing
        }//end of Draw

        internal override void DisposeAndClose()
        {

            // Loops until no Draw is in progress, so the drawing object is not released while its
            // bitmap is being produced.
            do
            {
            } while (!bFinishedDrawing);
            if (drawImageClass != null) { drawImageClass.Dispose(); }

            if(BackButton != null){BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose();}
            if (FactorySettingsButton != null){ FactorySettingsButton.Dispose(); }

            if (BackButton != null) {BackButton.Pressed -= BackButton_Pressed; }
            if (PlussButton != null) { PlussButton.Pressed -= PlussButton_Pressed; }
            if (MinusButton != null) { MinusButton.Pressed -= MinusButton_Pressed;}
            if (FactorySettingsButton != null){ FactorySettingsButton.Pressed -= FactorySettingsButton_Pressed;}
            if (drawImageClass != null) { drawImageClass.Dispose(); }

            if (BackButton != null){BackButton.Dispose();}
            if (PlussButton != null) { PlussButton.Dispose();}
            if (MinusButton != null){MinusButton.Dispose();}
            if (FactorySettingsButton != null){ FactorySettingsButton.Dispose();}

            UseFulDisposeMethods.CloseAndDispose(this);
        }//end of DisposeAndClose

        /// <summary>
        /// Disables the form and raises the stored value by one step, then rebuilds the preview and
        /// re-enables the form.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {

            this.Enabled = false;
            // Only values below maxValue are raised. At or above it, the limit message is shown,
            // this form is passed to the message form, and the form stays disabled here.
            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) < maxValue)
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) + valueToAdd);
                SetDrawImageValuesFilter();
                Draw();

                this.Enabled = true;
           
            }
            else
            { 
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
        }

        /// <summary>
        /// Gives the preview the distance from the stored value up to maxValue; for example, a
        /// stored 3.0 shows as 5.0 on a scale of 8.
        /// </summary>
        private void SetMaxVariationDrawImage()
        {
            this.drawImageClass.fLengthVariationCalibrationScale = maxValue;
            this.drawImageClass.fVarianCalibrationValue = maxValue - mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

        }

        /// <summary>
        /// The level works out to 8 - (8 - stored), which is the stored value itself. For example,
        /// a stored 2.4 shows as 2.4 with the text "2.4/8", since "F1" keeps one decimal. Colour
        /// triangles are then recalculated so the next Draw reflects the new value.
        /// </summary>
        private void SetDrawImageValuesFilter()
        {
            this.drawImageClass.fLengthVariationCalibrationScale = maxValue;
            this.drawImageClass.fVarianCalibrationValue = this.drawImageClass.fLengthVariationCalibrationScale - (maxValue - mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            this.drawImageClass.sVariationCalibrationText = mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).ToString("F1") + "/" + maxValue.ToString(); ;
            drawImageClass.gpsGetInfo.RecalculateColorTriangles();
        }
        /// <summary>
        /// Writes the initial factor for the current project, refreshes the preview and re-enables
        /// the form; no limit check is made on this path.
        /// </summary>
        private void FactorySettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.zalriViaProjectSettingsIO.WriteDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, CameraVariablesClass.InitialDifferenceScaleFactor);
            SetDrawImageValuesFilter();
            Draw();
            this.Enabled = true;
        }

        private void MinusButton_Pressed(object sender, EventArgs e)
        { 
            this.Enabled = false;
            // Only values above zero are lowered, and not below zero. A value of 0.1 therefore
            // becomes 0, and the limit message is shown after that.
            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) > 0)
            {
                // Math.Max keeps the result at zero or above; for example, 0.1 - 0.2 is stored as
                // 0.
                mainMenuForm.zalriViaProjectSettingsIO.WriteDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, Math.Max(0f, mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) - valueToAdd));
                SetDrawImageValuesFilter();
                Draw();

                this.Enabled = true;

            }
            else
            {
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }

           
        }

        /// <summary>
        /// Opens and activates ThreeDSettingsForm before closing this form through DisposeAndClose.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ThreeDSettingsForm threeDSettingsForm = new ThreeDSettingsForm(mainMenuForm);
            threeDSettingsForm.Visible = true;
            threeDSettingsForm.Activate();
            DisposeAndClose();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the container is released only on an explicit dispose, and
            // the base class always runs afterwards.
            if (disposing && (components != null))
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ColorDifferenceScaleFactorForm";
            this.Text = "ColorDifferenceScaleFactorForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion METHODS
    }// end of class ColorDifferenceScaleFactorForm
}//end of namespace
