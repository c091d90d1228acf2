using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    public class SensorSerialCorrectYesNoForm : ZalriViaForm
    {
        private string sSensorSerial;



        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;


        /// <summary>
        /// The wizard form that opened this one. Both answers act on it, and this form never
        /// disposes it.
        /// </summary>
        private NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fields are set before AddControlsAndCreateObjects, because LabelSettings reads the
        /// serial and the wizard while drawing the question.
        /// </summary>
        public SensorSerialCorrectYesNoForm(NewSensorWizard_SensorSerialNumber newSensWizSerialIncoming,

            TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sSerialIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_SensorSerialNumber = newSensWizSerialIncoming;
            sSensorSerial = sSerialIncoming;
            AddControlsAndCreateObjects();
        }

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
                // On OutOfMemoryException, the drawing surface is released and a full garbage
                // collection is forced. Setup then runs again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }

        }



        //+++++++++++++++++++++++++++++++++
        //"Destructor"
        public override void DisposeAndClose()
        {
            // Disposal releases the drawing surface and the buttons, detaches the button handlers
            // and then closes the form through CloseAndDispose.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            if (YesButton != null)
            {
                YesButton.Dispose();
            }


            if (NoButton != null)
            {
                NoButton.Dispose();
            }




            if (YesButton != null)
            {
                YesButton.Pressed -= new System.EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new System.EventHandler(NoButton_Pressed);
            }




            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            if (YesButton != null)
            {
                YesButton.Dispose();
            }


            if (NoButton != null)
            {
                NoButton.Dispose();
            }



            UseFulDisposeMethods.CloseAndDispose(this);
        }


        private void LabelSettings()
        {
            // The question is drawn once into the form's bitmap and not redrawn later. It sits
            // below the form tracking label by that label's top margin and height, a fixed 60 and
            // the what-to-do gap.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_AreYouSureSerialFirstPart + " " + sSensorSerial + " " + mainMenuForm.allTextStrings.Sensor_AreYouSureSerialSecondPart + " " + newSensorWizard_SensorSerialNumber.sSensorInUse + "?", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth, mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight)));

        }


        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(NoButton_Pressed);

        }


        private void YesButton_Pressed(object sender, EventArgs e)
        {
            newSensorWizard_SensorSerialNumber.ToDoWhenSerialIsOk();

            DisposeAndClose();
        }




        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Closing this form does not touch the wizard, so these three lines are what make the
            // wizard usable again.
            newSensorWizard_SensorSerialNumber.Visible = true;
            newSensorWizard_SensorSerialNumber.Activate();
            newSensorWizard_SensorSerialNumber.Enabled = true;

            DisposeAndClose();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SensorSerialCorrectYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorSerialCorrectYesNoForm";
            this.Text = "SensorSerialCorrectYesNoForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
