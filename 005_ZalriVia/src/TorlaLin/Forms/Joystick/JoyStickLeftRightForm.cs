/*
 * Asks whether a joystick being set up is the left or the right one, writes that choice into the
 * joystick record and saves it. The record arrives from JoyStickNameForm with its id and name
 * already filled in. Next completes and stores the record, while Back discards it. Both return to
 * JoyStickSettingsForm before this form is disposed.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Joystick
{
    public class JoyStickLeftRightForm : ZalriViaForm
    {
        #region variables

        private PictureBoxButton NextButton;
        
        private PictureBoxButton BackButton;

        private OneColumnListBox listbox;
        /// <summary>
        /// Joystick record under construction; only its side is set here.
        /// </summary>
        private JoystickStruct joy;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region constructor

        public JoyStickLeftRightForm(MainMenuForm mainMenuFormIncoming, JoystickStruct joyIncoming)
        {
           
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            joy = joyIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion
        
        #region voids

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                // Left is added first, so row 0 means left and row 1 means right.
                listbox = new OneColumnListBox(this, "", "", mainMenuForm);
                listbox.AddItem(mainMenuForm.allTextStrings.Digging_Left);
                listbox.AddItem(mainMenuForm.allTextStrings.Digging_Right);
                listbox.SelectedIndex = 0;
            }
            catch (System.OutOfMemoryException ex)
            {
                // On out-of-memory the user is told twice, the picture box and Back button are
                // released, garbage collection is forced, and the whole setup runs again from the
                // start by calling itself.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                { BackButton.Dispose(); }
                GC.Collect(); GC.WaitForPendingFinalizers();
                string sPrint = ex.ToString();
                AddControlsAndCreateObjects();
            }
            catch (Exception ex)
            {
                // Any other failure is caught and ignored, which can leave the form only partly
                // built.
                string sPrint = ex.ToString();
            }

        }

        /// <summary>
        /// Every step checks for null because setup may have failed before some controls existed;
        /// handlers are detached and the form is closed last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (listbox != null)
            { listbox.Dispose(); }

            if (NextButton != null)
            { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            NextButton.BringToFront();

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void NextButton_Pressed(Object sender, EventArgs e)
        {
            // Disabling the form first stops further presses while the next form is created.
            this.Enabled = false;
            // Row 0 is the Left entry, so any other selection stores the joystick as right.
            if (listbox.SelectedIndex == 0) { joy.bLeft = true; }
            else { joy.bLeft = false; }
            // Saving happens only here; Back never calls CreateNewJoyStick.
            mainMenuForm.ex.CreateNewJoyStick(joy);
            new JoyStickSettingsForm(mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }

        private void BackButton_Pressed(Object sender, EventArgs e)
        {
            this.Enabled = false;
            new JoyStickSettingsForm(mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup only; every visible control comes from AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "JoyStickLeftRightForm";
            this.Text = "JoyStickLeftRightForm";
            this.ResumeLayout(false);
        }
    }
}
