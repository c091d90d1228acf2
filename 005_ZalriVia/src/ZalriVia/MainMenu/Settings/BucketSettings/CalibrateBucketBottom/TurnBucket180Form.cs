using System;
using System.Drawing;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.BucketSettings.CalibrateBucketBottom
{
    /// <summary>
    /// Original GPSDig form
    /// </summary>
    internal class TurnBucket180Form : ZalriViaForm
    {
        #region  VARIOUS OBJECTS AND STRINGS

        private System.ComponentModel.IContainer components;

        private int iSelectedIndexThisFormChosen;
        private int iAvailableBucketSelectedIndex;
        private string sBucketName;


        //VariOus buttons
        private PictureBoxButton BackButton;

        /// <summary>
        /// Holds the single yes/no row for the turned-180 setting. Row 0 is read back when the form
        /// closes.
        /// </summary>
        private YesNoTabelClass yesNoTabel;

        #endregion

        #region  CONSTRUCTOR AND ADDCONTROLS
        /// <summary>
        /// dispose of all objects and their respective properties and methods (delegates)
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// init component
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TurnBucket180Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TurnBucket180Form";
            this.Text = "TurnBucket180Form";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">main menu form</param>
        /// <param name="iSelectedIndexThisFormChosenIncoming">selected index of the calling form</param>
        /// <param name="iAvailableBucketSelectedIndexIncoming">selected index of the available buckets</param>
        /// <param name="sBucketNameIncoming">name of the bucket</param>
        internal TurnBucket180Form(MainMenuForm mainMenuFormIncoming, int iSelectedIndexThisFormChosenIncoming, int iAvailableBucketSelectedIndexIncoming, string sBucketNameIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.sBucketName = sBucketNameIncoming;
            this.iAvailableBucketSelectedIndex = iAvailableBucketSelectedIndexIncoming;
            this.iSelectedIndexThisFormChosen = iSelectedIndexThisFormChosenIncoming;

            AddControlsAndCreateObjects();

        }
        /// <summary>
        /// specific things to be added to this particular GPSDig form
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {

            //does not have individual settings

            //sets main background and location of frame around other controls
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


            yesNoTabel = new YesNoTabelClass(this, "",
                this.mainMenuForm.allTextStrings.Navigation_Yes,
                this.mainMenuForm.allTextStrings.Navigation_No, 
                this.mainMenuForm);

            // The row starts with the value stored for this bucket name, so the form opens showing
            // the current setting.
            yesNoTabel.AddItem(
                mainMenuForm.allTextStrings.Bucket_Turned180,
                mainMenuForm.ex.ReadBoolTurned180(sBucketName));

            yesNoTabel.DrawListBox();

            //BackButton
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        /// <summary>
        /// Eventhandler setting all setup variables for this form
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            //store value
            mainMenuForm.ex.WriteBoolTurned180(sBucketName, yesNoTabel.ReturnItemBool(0));

            // The enter-bucket form is opened with the same two indexes that came in. This lets
            // that form show the same selection the user came from.
            new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(
                mainMenuForm,
                mainMenuForm.ex.GetCurrentExcavatorName,
                sBucketName,
                iSelectedIndexThisFormChosen,
                iAvailableBucketSelectedIndex) { Visible = true }.Activate();

            // This form is closed only after the value is written and the next form is open.
            this.DisposeAndClose();
        }

        #endregion

        #region disposal of variart GPSDig form objects

        /// <summary>
        /// The handler is removed before the button is disposed, so a late press cannot call back
        /// into a form that is closing.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //delegate unregistration

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
                this.BackButton.Dispose();
            }

            if (this.yesNoTabel != null)
            {
                this.yesNoTabel.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }






            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
