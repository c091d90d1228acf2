/*
 * Asks the user to confirm deleting the XYZ entry named by sXYZ. Yes removes it through DeleteXYZ,
 * which receives the live position system struct by reference; No changes nothing. Both paths then
 * open a new XYZForm, and only afterwards dispose this form.
 */
using System;
using System.Windows.Forms;

using OpenNETCF.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;



namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.XYZ
{
    class DeleteXYZYesNoForm : ZalriViaForm
    {
        #region DISPOSE OF OBJECTS
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;

        #endregion

        #region STRINGS
        /// <summary>
        /// Entry name shown in the prompt and passed to DeleteXYZ as the key of the entry to
        /// remove.
        /// </summary>
        string sXYZ;
        #endregion

        #region CONSTRUCTOR
        internal DeleteXYZYesNoForm(MainMenuForm mainMenuFormIncoming, string sXYZIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sXYZ = sXYZIncoming;

            AddControlsAndCreateObjects();

        }

        #region ADD CONTROLS AND OBJECTS
        internal override void AddControlsAndCreateObjects()
        {
            //  ZALRIVIAFORM PROPERTIES//////////////////////////
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sXYZ, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);



        }
        #endregion
        #endregion
        #region BUTTONS EVENTS

        #region YES BUTTON
        void YesButton_Pressed(object sender, EventArgs e)
        {

            // Passed by ref, so DeleteXYZ can alter or replace
            // mainMenuForm.gpsInformation.positionSystemStruct itself rather than a copy.
            mainMenuForm.ex.DeleteXYZ(sXYZ, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);


            // The XYZ list is created after the delete, so it is built once the entry is gone.
            XYZForm xzYForm = new XYZForm(mainMenuForm);
            xzYForm.Visible = true; 
            xzYForm.Activate();



            DisposeAndClose();
        }
        #endregion

        #region NO BUTTON
        void NoButton_Pressed(object sender, EventArgs e)
        {



            // No shows the same XYZ list without touching any data.
            XYZForm xzYForm = new XYZForm(mainMenuForm);
            xzYForm.Visible = true;
            xzYForm.Activate();



            DisposeAndClose();
        }
        #endregion 



        #endregion
        #region DetailSndClose
        /// <summary>
        /// Handlers are removed before the buttons are disposed, then the picture box and both
        /// buttons are released and CloseAndDispose closes the form. Each step is null-checked, so
        /// a button that was never created is skipped.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (YesButton != null)
            {
                YesButton.Pressed-=(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed-=(NoButton_Pressed);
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


        #endregion








        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeleteXYZYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteXYZYesNoForm";
            this.Text = "DeleteXYZYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion


    }
}
