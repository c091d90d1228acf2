/*
 * Lets the user set a bucket's Turned180 flag with a one-row yes/no table prefilled from the
 * stored value. The choice is saved only when Back is pressed. After saving, EnterBucketForm is
 * reopened with the carried indexes and this form is closed.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia.Common.Logging;
using System.Runtime.InteropServices.ComTypes;
using Newtonsoft.Json.Linq;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Common.Utilities;

namespace TorlaLin.Forms.Settings.BucketSettings.CalibrateBucketBottom
{
    public class TurnBucket180Form : ZalriViaForm
    {
        /// <summary>
        /// Not used by this form except to pass them back to EnterBucketForm.
        /// </summary>
        private int iSelectedIndexThisFormChosen = 0;
        private int iAvailableBucketSelectedIndex = 0;

        private string sBucketName;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Holds a single row, so its value is read back at index 0.
        /// </summary>
        private YesNoTabelClass yesNoTabel;

        private System.ComponentModel.IContainer components;

        // Constructor
        public TurnBucket180Form(MainMenu.MainMenuForm mainMenuFormIncoming, int iSelectedIndexThisFormChosenIncoming, int iAvailableBucketSelectedIndexIncoming, string sBucketNameIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketSelectedIndex = iAvailableBucketSelectedIndexIncoming;
            iSelectedIndexThisFormChosen = iSelectedIndexThisFormChosenIncoming;
            AddControlsAndCreateObjects();
        }


        // Methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The table title is empty; only the yes and no captions are supplied.
            yesNoTabel = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes, mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
            // Prefills the row from the stored flag, so pressing Back without a change writes the
            // same value back.
            yesNoTabel.AddItem(mainMenuForm.allTextStrings.Bucket_Turned180, mainMenuForm.ex.ReadBoolTurned180(sBucketName));
            yesNoTabel.DrawListBox();

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The flag is saved before EnterBucketForm is opened, and the form is closed only
            // after that.
            mainMenuForm.ex.WriteBoolTurned180(sBucketName, yesNoTabel.ReturnItemBool(0));
            new EnterBucket.EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iSelectedIndexThisFormChosen, iAvailableBucketSelectedIndex) { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches and disposes the back button, disposes the table and the picture box, then
        /// closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
                BackButton.Dispose();
            }
            if (yesNoTabel != null)
            {
                yesNoTabel.Dispose();
            }            

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TurnBucket180Form";
            this.Text = "TurnBucket180Form";
            this.ResumeLayout(false);
        }

    }
}
