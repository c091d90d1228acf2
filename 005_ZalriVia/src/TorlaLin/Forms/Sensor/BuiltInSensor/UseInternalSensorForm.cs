/*
 * Lets the user choose whether the current excavator uses the built-in pitch and roll sensor and
 * returns to the built-in sensor entry form. A Yes/No list starts on the stored choice. Save
 * stores row 0 as true and row 1 as false, Back stores nothing, and both go through
 * GoToRightWindow, which opens the entry form and disposes this one. Building the controls has no
 * OutOfMemoryException handling.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using System;
using System.Windows.Forms;

namespace TorlaLin.Forms.Sensor.BuiltInSensor
{
    public class UseInternalSensorForm : ZalriViaForm
    {
        #region members

        private Controls.PictureBoxButton BackButton;

        private Controls.PictureBoxButton SaveButton;

        private OneColumnListBox listBox;

        private System.ComponentModel.IContainer components;

        #endregion Members

        #region Constructor and method AddControlsAndCreateObjects()

        public UseInternalSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings and tracking label come first, then both buttons, then the list, whose
        /// starting row reflects the stored setting.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses
                .GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // Row 0 is Yes and row 1 is No; SaveButton_Pressed relies on this order.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_UseBuiltInSensor,
                string.Empty, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Yes);
            listBox.AddItem(mainMenuForm.allTextStrings.Navigation_No);

            // ChosenItem and SelectedIndex are both set from the stored value, so the list opens
            // showing the current choice.
            if (mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                listBox.ChosenItem = 0;
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.ChosenItem = 1;
                listBox.SelectedIndex = 1;
            }
        }

        #endregion Constructor and method AddControlsAndCreateObjects()

        #region SaveButton_Pressed

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Stores true only when Yes (row 0) is highlighted; any other index stores false.
            mainMenuForm.ex.StoreUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, listBox.SelectedIndex == 0);
            GoToRightWindow();
        }

        #endregion SaveButton_Pressed

        #region BackButton_Pressed

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
        }

        #endregion BackButton_Pressed

        #region GoToRightWindow

        /// <summary>
        /// Shows the entry form before this one is disposed, so one of the two windows is always
        /// open.
        /// </summary>
        private void GoToRightWindow()
        {
            EnterBuiltInSensorForm enterForm = new EnterBuiltInSensorForm(mainMenuForm);
            enterForm.Visible = true;
            enterForm.Activate();

            DisposeAndClose();
        }

        #endregion GoToRightWindow

        #region DisposeAndClose

        /// <summary>
        /// Detaches both handlers before freeing the picture box, list and buttons, then closes and
        /// disposes the form through the shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.Dispose(listBox);

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion DisposeAndClose

        #region Dispose and InitializeComponent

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
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        #endregion Dispose and InitializeComponent
    }
}
