/*
 * Lets the user type a name for a newly found joystick and builds its record from that name and
 * the device id passed in. A name that is already stored brings up an error instead. When exactly
 * one joystick is already stored, the side is chosen automatically and the record is saved.
 * Otherwise JoyStickLeftRightForm is opened to ask for the side. Every path out opens the next
 * form before this one disposes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.Forms.Joystick
{
    public class JoyStickNameForm : ZalriViaForm
    {
        #region variables

        private PictureBoxButton NextButton;

        private PictureBoxButton BackButton;

        private KeyBoard keyboard;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Device instance id handed in by JoyStickSettingsForm; it is copied unchanged into the
        /// record's sId.
        /// </summary>
        private string sIdNumber = "";
        /// <summary>
        /// Names of stored joysticks, read at setup and used both for the duplicate check and for
        /// choosing the side; an empty array until setup reads them.
        /// </summary>
        private string[] sAllJoysticks = new string[0];
        #endregion

        #region constructor

        public JoyStickNameForm(MainMenuForm mainMenuFormIncoming, System.String sIdNumberIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sIdNumber = sIdNumberIncoming;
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

                // Read once at setup, so the list reflects what was stored when this form opened.
                sAllJoysticks = mainMenuForm.ex.GetAllJoyStickNames();

               keyboard = new KeyBoard(this, " " + mainMenuForm.allTextStrings.String_Name,
                mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
            }
            catch (System.OutOfMemoryException ex)
            {
                // Out-of-memory recovery: warn the user, release the picture box and Back button,
                // force collection, then rerun setup by calling itself.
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
                // Other failures are ignored, possibly leaving the keyboard unset.
                string sPrint = ex.ToString();
            }

        }

        /// <summary>
        /// Controls are null-checked because setup can fail before they are created; the keyboard
        /// is released along with the buttons.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (keyboard != null)
            { keyboard.Dispose(); }

            if (NextButton != null)
            { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (keyboard != null)
            { keyboard.Dispose(); }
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
            this.Enabled = false;
            // The typed text is compared exactly as entered; an existing name opens the error form
            // and returns without closing this form.
            if(UsefulBoolMethods.ArrayContains(sAllJoysticks, keyboard.Text))
            {
            new Digging.Projects.GeneralErrorForm(this, ZalriVia.ErrorState.DocNameAlreadyExists) { Visible = true }.Activate();
                return;
            }

            ZalriVia.JoystickStruct joy = new ZalriVia.JoystickStruct();
            joy.sId = sIdNumber;
            joy.sName = keyboard.Text;
            // With one joystick stored, the new one takes the opposite side: if the stored one is
            // left, bLeft becomes false and the record is saved as right, skipping the side
            // question. With none, or with two or more, the user is asked.
            if(sAllJoysticks.Length == 1)
            {
                //Right if left used
                joy.bLeft = !mainMenuForm.ex.ReadJoyStick(sAllJoysticks[0]).bLeft;
                mainMenuForm.ex.CreateNewJoyStick(joy);
                new JoyStickSettingsForm(mainMenuForm) { Visible = true }.Activate();
            }
            else
            {
                new JoyStickLeftRightForm(mainMenuForm, joy) { Visible = true }.Activate();
            }
            
            DisposeAndClose();
        }

        private void NewButton_Pressed(Object sender, EventArgs e)
        {
        }

        private void DeleteButton_Pressed(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns to the settings list without saving anything.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "JoyStickNameForm";
            this.Text = "JoyStickNameForm";
            this.ResumeLayout(false);
        }
    }
}
