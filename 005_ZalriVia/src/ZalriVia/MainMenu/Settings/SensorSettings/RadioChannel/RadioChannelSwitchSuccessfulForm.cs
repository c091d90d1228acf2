/*
 * Shows a confirmation screen after a radio channel switch, with a drawn success message and an OK
 * button. Pressing OK opens a new PrepareRadioChannelSwitchForm and then tears this form down. The
 * window, button and label helpers are all reached through the stored main menu form.
 */
using ZalriVia;
using ZalriVia.GraphicClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.RadioChannel
{
    internal class RadioChannelSwitchSuccessfulForm : ZalriViaForm
    {
        /// <summary>
        /// Created by ButtonSettings and null until then, so both cleanup paths check it before
        /// disposing.
        /// </summary>
        PictureBoxButton OKButton;
        IContainer components;

        internal RadioChannelSwitchSuccessfulForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Must be set before AddControlsAndCreateObjects runs, because every helper call there
            // goes through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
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
            catch (OutOfMemoryException outOfMem)
            {
                // On OutOfMemoryException the form reports memory use, disposes its picture box
                // and button, and forces a full collection. It then waits for finalizers and calls
                // itself again to rebuild from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null) OKButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMem.ToString();
                AddControlsAndCreateObjects();
            }
        }

        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null) OKButton.Dispose();
            if (OKButton != null) OKButton.Pressed -= OKButton_Pressed;

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null) OKButton.Dispose();
            // Closes and disposes the form itself through the shared helper once its own controls
            // are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        void ButtonSettings()
        {
            // The button comes from the shared button helper with the localized OK text, and its
            // Pressed event drives the move to the next form.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        void LabelSettings()
        {
            // The message is drawn directly onto the form's graphics at a fixed top of 180, using
            // the shared label margin, width and height. AdjustToScreenSize rescales both the
            // rectangle and the font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeSuccessful,
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                             new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                    180,
                                                                                                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            // The next form is made visible and activated before DisposeAndClose tears this form
            // down.
            PrepareRadioChannelSwitchForm newPrepareRadioChannelSwitchForm = new PrepareRadioChannelSwitchForm(mainMenuForm);
            newPrepareRadioChannelSwitchForm.Visible = true;
            newPrepareRadioChannelSwitchForm.Activate();
            DisposeAndClose();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not during
            // finalization. The base class then releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RadioChannelSwitchSuccessfulForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "RadioChannelSwitchSuccessfulForm";
            this.Text = "RadioChannelSwitchSuccessfulForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
