/*
 * Shows a two-row menu for the current excavator's extendable arm. The first row shows whether the
 * arm is active as yes/no, and the second shows the name of the current extension. Edit opens the
 * editor for whichever row is selected: the on/off form for row 0, or the extension list for row
 * 1. Back returns to the measurement settings form. Each navigation opens the next form before
 * this one is disposed and closed.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
namespace TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm
{
    using ZalriVia;
    using TorlaLin;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ExtendableArmForm : ZalriViaForm
    {
        private IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        /// <summary>
        /// Holds exactly two rows, and Edit maps their indices to editors.
        /// </summary>
        private TwoColumnListBox listBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            base.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// mainMenuForm is set before window settings and control creation, because both read it.
        /// </summary>
        public ExtendableArmForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Null checks let this run after a partial setup. Handlers are removed and controls
        /// released before CloseAndDispose closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.ButtonSettings();
                this.LabelSettings();
                this.listBox = new TwoColumnListBox(this, base.mainMenuForm);
                // Each row is added as a label followed by its second-column value, so the calls
                // must stay in pairs and in this order.
                this.listBox.AddItem(base.mainMenuForm.allTextStrings.Machine_ExtendableArm);
                this.listBox.AddItemSecondColum(base.mainMenuForm.gmc.getStringsMethods.GetYesNo(base.mainMenuForm.ex.ReadExtendableArmActive(base.mainMenuForm.ex.GetCurrentExcavatorName)));
                this.listBox.AddItem(base.mainMenuForm.allTextStrings.Navigation_Active);
                // The sentinel "AsMeasuredArmExtension" is shown as the localized arm-length
                // label. Any other stored name is shown as it is.
                if (base.mainMenuForm.ex.ReadCurrentArmExtensionName(base.mainMenuForm.ex.GetCurrentExcavatorName) == "AsMeasuredArmExtension")
                {
                    this.listBox.AddItemSecondColum(base.mainMenuForm.allTextStrings.Machine_LengthArm);
                }
                else
                {
                    this.listBox.AddItemSecondColum(base.mainMenuForm.ex.ReadCurrentArmExtensionName(base.mainMenuForm.ex.GetCurrentExcavatorName));
                }
                // Selects the first row so Edit always has a valid index.
                this.listBox.SelectedIndex = 0;
            }
            catch (OutOfMemoryException exception)
            {
                // After an out-of-memory error, memory use is shown, collection and finalizers are
                // forced, and setup is rerun by calling this method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            // Draws the machine-mode text at the configured offset from the form's location.
            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ButtonSettings()
        {
            this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.EditButton = base.mainMenuForm.gmc.buttonMet.GetEditButton(base.mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
        }

        /// <summary>
        /// Row 0 opens the on/off form with argument 0. Row 1 opens the extension list as not
        /// coming from the digging window. Any other index does nothing, and the form stays open.
        /// </summary>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    {
                        ExtendableArmOnOffForm form = new ExtendableArmOnOffForm(base.mainMenuForm, 0) {
                            Visible = true
                        };
                        form.Activate();
                        this.DisposeAndClose();
                        return;
                    }
                case 1:
                    {
                        CurrentExtendableArmForm form2 = new CurrentExtendableArmForm(base.mainMenuForm, false) {
                            Visible = true
                        };
                        form2.Activate();
                        this.DisposeAndClose();
                        return;
                    }
            }
        }

        /// <summary>
        /// Disables input before opening the measurement settings form and closing this one.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            MeasureSettingsForm form = new MeasureSettingsForm(base.mainMenuForm) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }
    }
}
