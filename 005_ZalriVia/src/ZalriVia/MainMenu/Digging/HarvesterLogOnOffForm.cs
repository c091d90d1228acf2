/*
 * Lets the operator choose yes or no for logging all harvester data, a choice kept in
 * mainMenuForm.LogAllHarvesterData. The list shows the current value preselected. The use button
 * writes the selection back, and the back button leaves it unchanged. Both buttons open
 * HarvesterSettingsForm and then dispose this form.
 */
using TorlaLin.Forms.Digging.Harvester;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu.Digging
{
    internal class HarvesterLogOnOffForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        #region class-level variables

        private PictureBoxButton backButton;
        private PictureBoxButton detailsButton;
        private OneColumnListBox listBox;
        #endregion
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
            // HarvesterLogOnOffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterLogOnOffForm";
            this.Text = "HarvesterLogOnOffForm";
            this.ResumeLayout(false);

        }

        #endregion

        internal HarvesterLogOnOffForm(MainMenuForm mainMenuFormIncoming)
        {
            #region storage class object
            mainMenuForm = mainMenuFormIncoming;
            #endregion

            #region general
            InitializeComponent();
            AddControlsAndCreateObjects();
            #endregion
        }

        /// <summary>
        /// Adds the dropdown boxes and other controls
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            #region setting the standard settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            #endregion

            #region button properties
            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += backButton_Pressed;

            detailsButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            detailsButton.Pressed += detailsButton_Pressed;
            #endregion

            #region list box
            // Entry 0 is yes and entry 1 is no. detailsButton_Pressed relies on this order when it
            // turns the selection back into a flag.
            listBox = new OneColumnListBox(this, mainMenuForm);
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYesNo(true));
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYesNo(false));
            if (mainMenuForm.LogAllHarvesterData)
            {
                // SelectedIndex and ChosenItem are both set so the list opens with the stored
                // setting both highlighted and chosen.
                listBox.SelectedIndex = 0;
                listBox.ChosenItem = 0;
            }
            else
            {
                listBox.SelectedIndex = 1;
                listBox.ChosenItem = 1;
            }
            #endregion
        }

        private void detailsButton_Pressed(object sender, EventArgs e)
        {
            // Only index 0, the yes entry, turns logging on, and any other index turns it off.
            mainMenuForm.LogAllHarvesterData = listBox.SelectedIndex == 0;
            var harvesterSettingsForm = new HarvesterSettingsForm(mainMenuForm) {Visible = true};
            harvesterSettingsForm.Activate();
            DisposeAndClose();
        }


        private void backButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the settings form without writing the selection.
            var harvesterSettingsForm = new HarvesterSettingsForm(mainMenuForm) {Visible = true};
            harvesterSettingsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches each button's handler before disposing that button, then closes and disposes
        /// the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (backButton != null)
            {
                backButton.Pressed -= backButton_Pressed;
            }
            if (backButton != null)
            {
                backButton.Dispose();
            }

            if (detailsButton != null)
            {
                detailsButton.Pressed -= detailsButton_Pressed;
            }
            if (detailsButton != null)
            {
                detailsButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
