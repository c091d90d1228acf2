/*
 * Shows an information screen over a previous form. It either tells the user that a bucket must be
 * selected before calibrating, or it lists which of the bucket, boom and arm sensors are not
 * configured on the system. Each constructor stores the main menu and the previous form.
 * AddControlsAndCreateObjects then applies the window settings, creates the OK button and draws
 * the text directly onto the form's graphics. Pressing OK makes the previous form active, visible
 * and enabled again before this form disposes itself, so the previous form must still exist when
 * this one closes.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.BusinessInformationStrings;
using TorlaLin.Forms.Commissioning;
using TorlaLin.Forms.Computation;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Info;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Other;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.GuidanceSettings;
using TorlaLin.Forms.StartForms;
using TorlaLin.Forms.SystemCheck;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.BucketSettings
{
    public class BucketSensorMustBeAddedForm : ZalriViaForm
    {
        private PictureBoxButton OKButton;

        private ZalriViaForm PreviousForm;

        /// <summary>
        /// When true, LabelSettings draws only the select-bucket message and never checks the
        /// sensor names.
        /// </summary>
        private bool bTellToSelectBucket;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This overload leaves bTellToSelectBucket false, so the screen lists the missing sensors.
        /// </summary>
        public BucketSensorMustBeAddedForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Choosing this overload is what sets bTellToSelectBucket. The extra string argument only
        /// tells it apart from the two-argument constructor.
        /// </summary>
        public BucketSensorMustBeAddedForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, string sDummyString)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            bTellToSelectBucket = true;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the screen in a fixed order: window settings, then the button, then the text. On
        /// OutOfMemoryException it shows the current managed memory in two message boxes, disposes
        /// the form's picture box, forces a collection and waits for finalizers. It then calls
        /// itself to rebuild from the start, and another failure goes through the same cycle.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box and OK button, unhooks the Pressed handler, then passes the
        /// form to UseFulDisposeMethods.CloseAndDispose. Each step is guarded by a null check, so
        /// it can run on a form whose construction stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            if (bTellToSelectBucket)
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_TellBucketMustBeSelectedBeforeCalibrating, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                return;
            }
            // flag means the bucket sensor was found and flag3 the boom sensor. flag2 means an arm
            // sensor was found, and either the arm laser name or the arm sensor name sets it.
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            string[] allSensorNamesSystem = mainMenuForm.ex.GetAllSensorNamesSystem();
            // There is one slot per sensor that can be missing. The slots start as empty strings,
            // so unused slots draw as blank lines.
            string[] array = new string[3];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = "";
            }
            for (int j = 0; j < allSensorNamesSystem.Length; j++)
            {
                if (allSensorNamesSystem[j] == mainMenuForm.ex.BucketSensorString)
                {
                    flag = true;
                }
                if (allSensorNamesSystem[j] == mainMenuForm.ex.BoomSensorString)
                {
                    flag3 = true;
                }
                if (allSensorNamesSystem[j] == mainMenuForm.ex.ArmLaserSensorString)
                {
                    flag2 = true;
                }
                if (allSensorNamesSystem[j] == mainMenuForm.ex.ArmSensorString)
                {
                    flag2 = true;
                }
            }
            // Missing names are packed to the front in the order bucket, boom, arm. For example,
            // if only the bucket sensor is present, the array becomes boom, arm laser, empty.
            int num = 0;
            if (!flag)
            {
                array[num] = mainMenuForm.allTextStrings.Sensor_Bucket;
                num++;
            }
            if (!flag3)
            {
                array[num] = mainMenuForm.allTextStrings.Sensor_Boom;
                num++;
            }
            // The arm entry is the last one that can be written, so num is not advanced after it.
            if (!flag2)
            {
                array[num] = mainMenuForm.allTextStrings.Sensor_ArmLaser;
            }
            // The header uses the same vertical base as the select-bucket message. The list rows
            // are placed relative to this base.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_TellFollowingSensorNeedToBeInstalled, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            // Each entry is drawn 70 units below the header base plus 30 per row, before screen
            // scaling. Rows 0, 1 and 2 therefore sit at +70, +100 and +130. Empty entries are
            // still drawn but show nothing.
            for (int k = 0; k < array.Length; k++)
            {
                Graphics_ZalriViaForm.DrawString(array[k], SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel + 70 + 30 * k, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
        }

        private void ButtonSettings()
        {
            // The OK button comes from the shared button factory with the localized OK caption.
            // Its Pressed handler is wired here and removed in DisposeAndClose.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }

        /// <summary>
        /// The previous form is activated, shown and enabled before this form closes, so focus has
        /// somewhere to return.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Designer dispose pattern: the components container is released only on explicit
        /// disposal, then the base form cleans up.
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
        /// Designer layout: 96 DPI autoscaling, scrolling enabled, and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "BucketSensorMustBeAddedForm";
            base.Text = "BucketSensorMustBeAddedForm";
            ResumeLayout(false);
        }
    }
}
