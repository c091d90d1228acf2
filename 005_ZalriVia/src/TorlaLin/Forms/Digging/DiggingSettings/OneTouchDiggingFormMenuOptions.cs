/*
 * A settings screen shows two stored on/off flags, one-touch referencing and one-touch length
 * referencing, as rows in a yes/no list and saves them on exit. The constructor applies the
 * standard window settings and builds the controls. Building them reads both flags through the
 * main menu form's ex object, and they are shown in the list. Pressing the back button reads both
 * rows back and writes them through the same object. It then opens the preferences form and closes
 * this one. The two bool fields hold the values between reading, display and saving.
 */
using System;
 
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.Components;
using ZalriVia.GnssPositioning;
using ZalriVia.Geodesy;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Logging;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings;
using ZalriVia.Business.Kinematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;






namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class OneTouchDiggingFormMenuOptions : ZalriViaForm
    {

        #region Private DLL Properties
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass yesNoLabelClass;
        /// <summary>
        /// Filled from storage when the list is built and from list row 0 when saving.
        /// </summary>
        private bool bOneTouchReferencing;
        /// <summary>
        /// Filled from storage when the list is built and from list row 1 when saving.
        /// </summary>
        private bool bOneTouchLengthReferencing;

        private System.ComponentModel.IContainer components;
        #endregion

        #region Construktor
        public OneTouchDiggingFormMenuOptions(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Must be stored before the next two calls, because both reach the window, button and
            // text helpers through this field.
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        #endregion

        #region DisposeAndClose Overrrides Method
        public override void DisposeAndClose()
        {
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
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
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
            

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region AddControlsAndCreateObjects Overrrides Method
        /// <summary>
        /// Builds the back button first, then the yes/no list, which also loads the stored flags.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (System.OutOfMemoryException e)
            {
                // After an out-of-memory failure, forces a collection and waits for finalizers,
                // then runs the whole setup again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion


        #region Buttons
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further input while the values are saved and the screen is
            // switched.
            this.Enabled = false;

            //Spara
            bOneTouchReferencing = yesNoLabelClass.ReturnItemBool(0);
            // Row indices follow the AddItem order in ShowYesNoListBoxSettings: 0 is one-touch
            // referencing and 1 is length referencing. Reordering those calls without changing
            // these indices would save each value under the other flag.
            bOneTouchLengthReferencing = yesNoLabelClass.ReturnItemBool(1);


            // Saves whatever the list now shows, whether or not the user changed anything.
            mainMenuForm.ex.Write_OneTouchMenu(bOneTouchReferencing, bOneTouchLengthReferencing);
          
           
            // The preferences form is created and shown before this form is disposed, so it is
            // already visible when this one closes.
            PreferenceForm positionInitializationMenu = new PreferenceForm(mainMenuForm);
            positionInitializationMenu.Visible = true;
            positionInitializationMenu.Activate();
            DisposeAndClose();
        }
        #endregion


        #region ShowYesNoListBoxSettings
        private void ShowYesNoListBoxSettings()
        {


            // Passes an empty title, and the on and off texts become the labels for each row's two
            // states.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);


            // Reads the stored flags first so that each row added below starts at its saved value.
            mainMenuForm.ex.Read_OneTouchMenu(out bOneTouchReferencing, out bOneTouchLengthReferencing);


            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Navigation_OneTouchRef, bOneTouchReferencing);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Navigation_OneTouchLengthRef, bOneTouchLengthReferencing);
            
            
            
            
            // Drawn only after both rows are added, so the list appears with its full contents.
            yesNoLabelClass.DrawListBox();
        }
        #endregion


        #region LabelSettings
        private void LabelSettings()
        {
        }
        #endregion

        #region Program: Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is disposed here, while DisposeAndClose handles the
            // runtime-created controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OneTouchDiggingFormMenuOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OneTouchDiggingFormMenuOptions";
            this.Text = "OneTouchDiggingFormMenuOptions";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
