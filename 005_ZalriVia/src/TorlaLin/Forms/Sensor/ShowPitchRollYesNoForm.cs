/*
 * A one-item on/off screen for the pitch-and-roll setting. It is built the same way as the compass
 * screen: window settings, back button, mode label, then a yes/no list that starts from
 * ReadPitchAndRollOn. Pressing back saves the choice with WritePitchAndRollOn, reopens
 * EnterSensorForm with the same sensor type and disposes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using netDxf;
using netDxf.Entities;
using netDxf.Tables;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using Pen = System.Drawing.Pen;
using System.Management;

using ZalriVia.Data.RemoteStorage;
using ZalriVia.Data.LocalStorage;


namespace TorlaLin.Forms.Sensor
{
    public class ShowPitchRollYesNoForm : ZalriViaForm
    {
        #region Coding parameters

        #endregion

        #region Coding part

        #region Constructor

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, which reads it in every
        /// builder.
        /// </summary>
        public ShowPitchRollYesNoForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor TypeOfSensorIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            TypeOfSensor = TypeOfSensorIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();

        }
        #endregion


        #region Dispose and close

        /// <summary>
        /// Releases the owned controls and detaches the Pressed handler before CloseAndDispose
        /// closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            //-----------picture boxes-------------
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);

        }
        #endregion


        #region AddControlsAndCreateObjects

        /// <summary>
        /// Adds controls and creates all objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // An OutOfMemoryException triggers a forced collection and a full rebuild by calling
            // this method again.
            try
            {

                //Buttons
                ButtonSettings();

                //Lables
                LabelSettings();

                //ListBoxes
                ShowYesNoListBoxSettings();

            }
            catch (OutOfMemoryException eA)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                eA.ToString();
                this.AddControlsAndCreateObjects();
            }
        }



        /// <summary>
        /// Creates all Buttons
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks further input while the handler saves and switches
            // forms.
            this.Enabled = false;

            for (Int32 i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                if (i == 0)
                {
                    // Unlike the compass screen, this write takes no machine name. bool.Parse
                    // throws FormatException on any text other than "True" or "False".
                    mainMenuForm.ex.WritePitchAndRollOn(bool.Parse(yesNoLabelClass.ReturnItemBool(0).ToString()));
                }

            }

            // The replacement form is shown before this one is disposed.
            new EnterSensor.EnterSensorForm(mainMenuForm, TypeOfSensor) { Visible = true }.Activate();
             this.DisposeAndClose();
        }


        private void ShowYesNoListBoxSettings()
        {
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // The single item reflects the stored pitch-and-roll setting, so index 0 is the only
            // one read back.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll, mainMenuForm.ex.ReadPitchAndRollOn());


            yesNoLabelClass.DrawListBox();
        }


        private void LabelSettings()
        {
            // Draws the machine-mode text at the tracking-label offset from the form's location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

        }







        #endregion

        #endregion

        #region Logical Variables

        private YesNoTabelClass yesNoLabelClass = null;

        private PictureBoxButton BackButton;
        /// <summary>
        /// Kept only so that going back reopens EnterSensorForm for the same sensor type.
        /// </summary>
        private enumTypeOfSensor TypeOfSensor;
        #endregion

        #region Disposal of variables

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            // ShowPitchRollYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowPitchRollYesNoForm";
            this.Text = "ShowPitchRollYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
