/*
 * Asks the user to confirm deleting one Helmert transformation, identified by the name string
 * passed in, and returns to HelmertForm whichever answer is given. AddControlsAndCreateObjects
 * draws the question text using that name and builds the Yes and No buttons through the main
 * menu's shared helpers. Yes deletes the entry through mainMenuForm.ex before opening a new
 * HelmertForm, while No only opens the new HelmertForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS;



namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings
{
    public class DeleteHelmertYesNoForm : ZalriViaForm
    {

        private Controls.PictureBoxButton YesButton;
        private Controls.PictureBoxButton NoButton;

        string sHelmert;

        private System.ComponentModel.IContainer components;

        public DeleteHelmertYesNoForm(MainMenuForm mainMenuFormIncoming, string sHelmertIncoming)
        {
            InitializeComponent();
            // Both fields must be set before AddControlsAndCreateObjects runs, because it draws
            // the prompt from sHelmert and calls helpers through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            sHelmert = sHelmertIncoming;
            AddControlsAndCreateObjects();
        }
		
 

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sHelmert, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {

            // The GPS position system struct is passed by reference, so DeleteHelmert can change
            // the main menu's copy directly.
            mainMenuForm.ex.DeleteHelmert(sHelmert, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
            // A new HelmertForm is created and activated first, and then this form is torn down.
            new HelmertForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();

        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {

            new HelmertForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }
        
        

        /// <summary>
        /// Handlers are unhooked before the buttons are disposed, so a late Pressed event never
        /// reaches a closing form. Every step is null-checked because the buttons only exist after
        /// AddControlsAndCreateObjects has run.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (YesButton != null) YesButton.Pressed -= new System.EventHandler(this.YesButton_Pressed);
            if (NoButton != null)
            NoButton.Pressed -= new System.EventHandler(this.NoButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();



            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
			#region Windows Form Designer generated code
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
            this.Name = "DeleteHelmertYesNoForm";
            this.Text = "DeleteHelmertYesNoForm";
            this.ResumeLayout(false);
		}
		#endregion
    }
}
