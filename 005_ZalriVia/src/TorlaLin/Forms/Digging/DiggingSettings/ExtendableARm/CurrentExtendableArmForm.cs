/*
 * Lists the current excavator's stored arm extensions with their lengths and preselects the one
 * stored as current. Row i of the list box matches element i of the array read at setup, so every
 * button uses the list's SelectedIndex to pick a struct. Use stores the selected extension's name
 * as current and keeps this form open under a confirmation form. Edit opens the length form with a
 * copy of the selected struct, and New starts the name-then-length wizard. When the form is opened
 * from the digging window, New and Edit are hidden and Back returns to digging instead of to the
 * extendable-arm menu.
 */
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

    public class CurrentExtendableArmForm : ZalriViaForm
    {
        /// <summary>
        /// Filled once in AddControlsAndCreateObjects and kept in the same order as the list rows,
        /// so SelectedIndex can index it directly.
        /// </summary>
        private ArmExtensionStruct[] armExtenstion;
        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton UseButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// Decides whether New and Edit are shown and where Back leads.
        /// </summary>
        private bool fromDiggingWindow;
        private IContainer components;

        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both read it through base.mainMenuForm.
        /// </summary>
        public CurrentExtendableArmForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, bool fromDiggingWindow)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.fromDiggingWindow = fromDiggingWindow;
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Every step checks for null, so this can run even if setup stopped before creating some
        /// controls. Handlers are detached and the controls released before the form itself is
        /// closed by CloseAndDispose.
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
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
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
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new EventHandler(this.NewButton_Pressed);
            }
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            // Closing is done last, after all owned controls have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.ButtonSettings();
                this.LabelSettings();
                this.listBox = new TwoColumnListBox(this, base.mainMenuForm);
                // Both the list and the current name are read for the excavator named by
                // GetCurrentExcavatorName, so they refer to the same machine.
                this.armExtenstion = base.mainMenuForm.ex.ReadArmExtensions(base.mainMenuForm.ex.GetCurrentExcavatorName);
                string str = base.mainMenuForm.ex.ReadCurrentArmExtensionName(base.mainMenuForm.ex.GetCurrentExcavatorName);
                for (int i = 0; i < this.armExtenstion.Length; i++)
                {
                    // The stored sentinel name is shown as a localized label, but the array keeps
                    // the sentinel, so Use still writes "AsMeasuredArmExtension" as the current
                    // name.
                    if (this.armExtenstion[i].ExtensionName == "AsMeasuredArmExtension")
                    {
                        this.listBox.AddItem(base.mainMenuForm.allTextStrings.Machine_LengthArm);
                    }
                    else
                    {
                        this.listBox.AddItem(this.armExtenstion[i].ExtensionName);
                    }
                    // The length is formatted with three decimals in the current culture, followed
                    // by the unit text. For example, 1.5 becomes "1.500" with the unit appended.
                    this.listBox.AddItemSecondColum(this.armExtenstion[i].ExtensionLength.ToString("F3") + base.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                // A matching name sets both ChosenItem and SelectedIndex to that row. On each
                // pass, a negative SelectedIndex is replaced with 0, so an earlier fallback does
                // not block a later match. If names repeat, the last matching row wins. With an
                // empty array, neither step runs and no row is selected.
                for (int j = 0; j < this.armExtenstion.Length; j++)
                {
                    if (this.armExtenstion[j].ExtensionName == str)
                    {
                        this.listBox.ChosenItem = j;
                        this.listBox.SelectedIndex = j;
                    }
                    if (this.listBox.SelectedIndex < 0)
                    {
                        this.listBox.SelectedIndex = 0;
                    }
                }
                // From the digging window, only choosing an existing extension is offered.
                if (this.fromDiggingWindow)
                {
                    this.NewButton.Visible = false;
                    this.EditButton.Visible = false;
                }
            }
            catch (OutOfMemoryException exception)
            {
                // After an out-of-memory error, the memory total is shown, a full collection and
                // finalizer pass are forced, and the whole setup is retried by calling this method
                // again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the current machine's mode text directly onto the form's graphics, offset from the
        /// form's location by the configured margins.
        /// </summary>
        private void LabelSettings()
        {
            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ButtonSettings()
        {
            this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.EditButton = base.mainMenuForm.gmc.buttonMet.GetEditButton(base.mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
            this.NewButton = base.mainMenuForm.gmc.buttonMet.GetRegularNewButton(base.mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
            this.UseButton = base.mainMenuForm.gmc.buttonMet.GetRegularUseButton(base.mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
        }

        /// <summary>
        /// The length form receives a copy of the selected struct with changeExisting set to true,
        /// so it updates that entry rather than adding a new one. This form closes once the new one
        /// is active.
        /// </summary>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            ExtendableArmLengthForm form = new ExtendableArmLengthForm(base.mainMenuForm, this.armExtenstion[this.listBox.SelectedIndex], true) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Starts the wizard for a new extension. The name form then leads to the length form.
        /// </summary>
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            ExtendableArmNameForm form = new ExtendableArmNameForm(base.mainMenuForm) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// The name written as current is the stored name of the selected row. Unlike the other
        /// buttons, this one leaves the form open and hands it to the confirmation form.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // The confirmation text is the row's displayed name, so for the measured entry it
            // shows the localized label and not the stored sentinel.
            this.listBox.ChosenItem = this.listBox.SelectedIndex;
            base.mainMenuForm.ex.WriteCurrentArmExtensionName(base.mainMenuForm.ex.GetCurrentExcavatorName, this.armExtenstion[this.listBox.SelectedIndex].ExtensionName);
            TellThingsHaveBeenChosenForm form = new TellThingsHaveBeenChosenForm(this, base.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), base.mainMenuForm.allTextStrings.Navigation_Choose) {
                Visible = true
            };
            form.Activate();
        }

        /// <summary>
        /// Disabling the form first blocks further presses while the next screen is being opened.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (this.fromDiggingWindow)
            {
                // Returns to digging instead of opening a settings form.
                base.mainMenuForm.StartRightDiggingFrom(false);
            }
            else
            {
                ExtendableArmForm form = new ExtendableArmForm(base.mainMenuForm) {
                    Visible = true
                };
                form.Activate();
            }
            this.DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling and a client size of 638 by 455 before layout resumes.
        /// </summary>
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
    }
}
