/*
 * Part of a calibration wizard form: this part holds the form's enums, the routine that draws an
 * illustration, and the designer setup. DrawPicture first calls LabelSettings. It then picks a
 * target rectangle from mainMenuForm.graphicParameters according to the requested picture type and
 * stores it in the shared ModePictureRectangle. It shrinks that rectangle so MessageBitmap keeps
 * its aspect ratio, scales it to the screen, draws onto Graphics_ZalriViaForm and refreshes
 * PictureBox_ZalriViaForm. MessageBitmap, mainMenuForm and the drawing surface must therefore be
 * ready before DrawPicture runs.
 */
using TalraZo.CustomTypes;
using ZalriVia.GraphicClasses;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        #region private enums

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum enumClassCreatedBySensorCalibrationWindow
        {
            Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm,
            Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm,
            Constructor2_EnterSensorForm,
            Constructor3_DiggingWarningsForm_SensorNotAdded,
            Constructor4_DirectlyAccessedFrom_DiggingWarningsForm,
            Constructor51_NewBucketWizard_Step4_WidthForm,
            Constructor52_NewBucketWizard_Summary,
            Constructor522_NewBucketWizard_Summary_via_DiggingWarning,
            Constructor53_EnterBucketForm,
            Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning,
            Constructor6_PrepareCompassVerificationForm, 
            Constructor7_TroubleShootWizard,
            AdjustableBucketSettingsForm
        }

        private enum enumIllustrationDisplayedIs
        {
            Illustration1,
            Illustration2,
            Illustration3, 
            Illustration4,
            Illustration5,
            EMPTY_CASE_FOR_SWITCH_LOOP_EXIT           
        }

        private enum TypeOfPictureToDraw
        {
            Regular,
            FirstCompass,
            SecondCompass,
            ThirdCompass,
            FourthCompass,
            FifthCompass
        }   

        /// <summary>
        /// Two outcomes for the form's buttons, calibrate or back.
        /// </summary>
        private enum enumTypeOfButtonPressed
        {
            CalibrateButton_Pressed,
            BackButton_Pressed
        }     

        #endregion private enums

        /// <summary>
        /// All six picture types have a case, so ModePictureRectangle is always replaced before it
        /// is measured.
        /// </summary>
        private void DrawPicture(TypeOfPictureToDraw typeOfPictureToDrawIncoming)
        {
            LabelSettings();                                                                    

            switch (typeOfPictureToDrawIncoming)
            {
                case TypeOfPictureToDraw.Regular:

                    ModePictureRectangle = mainMenuForm.graphicParameters.Calibrate_PictureConstraints;

                    break;

                case TypeOfPictureToDraw.FirstCompass:

                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateFirstCompass_PictureConstraints;

                    break;

                case TypeOfPictureToDraw.SecondCompass:

                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateSecondCompass_PictureConstraints;                                       

                    break;

                case TypeOfPictureToDraw.ThirdCompass:

                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateThirdCompass_PictureConstraints;

                    break;

                case TypeOfPictureToDraw.FourthCompass:

                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateFourthCompass_PictureConstraints;

                    break;

                case TypeOfPictureToDraw.FifthCompass:

                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateFifthCompass_PictureConstraints;

                    break;
            }

            ModePictureRectangle.X = ModePictureRectangle.X;

            // Scale factor for the picture
            float HorizontalScaleFactor = ((float)MessageBitmap.Height / (float)ModePictureRectangle.Height);
            // Each factor is bitmap size divided by box size; the larger one marks the side that
            // must fill the box. Example: a 200x100 bitmap in a 100x100 box gives 1 for height and
            // 2 for width.
            float VerticalScaleFactor = ((float)MessageBitmap.Width / (float)ModePictureRectangle.Width);

            //we need to specify a new rectangle so the aspect ratio is kept            
            Rectangle AdjustedRectangleSize = new Rectangle();
            AdjustedRectangleSize.Location = ModePictureRectangle.Location;            

            //Y is bigger so, setting the height
            if (HorizontalScaleFactor > VerticalScaleFactor)
            {
                AdjustedRectangleSize.Height = ModePictureRectangle.Height;
                AdjustedRectangleSize.Width = (int)Math.Round(((double)MessageBitmap.Width / (double)HorizontalScaleFactor), 0);
            }
            //X is bigger so, setting the width
            else
            {
                AdjustedRectangleSize.Width = ModePictureRectangle.Width;
                AdjustedRectangleSize.Height = (int)Math.Round(((double)MessageBitmap.Height / (double)VerticalScaleFactor), 0);
            }

            //Drawing on the surface  
            Graphics_ZalriViaForm.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(AdjustedRectangleSize,SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

            //refreshing the surface (pushing to screen)
            PictureBox_ZalriViaForm.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; finalizer calls go
            // straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the properties are set, and autoscaling uses a 96 DPI
        /// baseline, so the 638x455 client size grows on denser screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "NewSensorWizard_Step4_CalibrateForm";
            this.Text = "NewSensorWizard_Step4_CalibrateForm";
            this.ResumeLayout(false);
        }
    }
}
