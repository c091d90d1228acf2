/*
 * Lists the subjects of a given array of messages and lets the user open one in full or go back to
 * the hardware settings screen. The constructor stores the main menu form and the array, then
 * builds the list, buttons and tracking label. List rows are added in array order, so a row index
 * is also an index into the array. Each button handler disables this form, shows the next form and
 * then closes and disposes this one through DisposeAndClose.
 */
using System;
using System.Windows.Forms;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using MessageClass = ClassDefinitions.MessageClass;

namespace TorlaLin.Forms.Messages
{
    public class MessagesForm : ZalriViaForm
    {
        #region members

        /// <summary>
        /// Returns to the hardware settings form when pressed.
        /// </summary>
        private Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Opens the message on the highlighted row when pressed.
        /// </summary>
        private Controls.PictureBoxButton DetailsButton;

        private OneColumnListBox listBox;

        /// <summary>
        /// Messages in display order; only Subject and ID are read here, so row i of listBox stands
        /// for element i of this array.
        /// </summary>
        private readonly MessageClass[] messagesWithSubjectsOnly;

        private System.ComponentModel.IContainer components;

        #endregion Members

        #region Constructor and method AddControlsAndCreateObjects()

        public MessagesForm(MainMenuForm mainMenuFormIncoming, MessageClass[] messagesWithSubjectsOnly)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.messagesWithSubjectsOnly = messagesWithSubjectsOnly;

            // Called last because it reads mainMenuForm and messagesWithSubjectsOnly, which are
            // assigned just above.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the window: standard settings, a list with one row per subject, then buttons and
        /// the label. On OutOfMemoryException it reports memory use, frees the picture box and
        /// buttons, forces a collection and then runs itself again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Subject,
                    mainMenuForm.allTextStrings.Project_NoMessages, mainMenuForm);

                foreach (MessageClass messageItem in messagesWithSubjectsOnly)
                {
                    listBox.AddItem(messageItem.Subject);
                }

                // With at least one row the first message is preselected; with an empty array
                // nothing is selected and the empty list is drawn directly instead.
                if (listBox.NumberOfItems > 0)
                {
                    listBox.SelectedIndex = 0;
                }
                else
                {
                    listBox.DrawListBox();
                }

                ButtonSettings();
                LabelSettings();
            }
            #region catch (OutOfMemoryException e)

            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                BackButton?.Dispose();
                DetailsButton?.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();
                AddControlsAndCreateObjects();

            }
            #endregion catch (OutOfMemoryException e)
        }

        #endregion Constructor and method AddControlsAndCreateObjects()

        #region DisposeAndClose

        /// <summary>
        /// Detaches both button handlers and frees the picture box and buttons before the shared
        /// helper closes and disposes the form itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            PictureBox_ZalriViaForm?.Dispose();

            BackButton?.Dispose();
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            DetailsButton?.Dispose();
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            PictureBox_ZalriViaForm?.Dispose();
            BackButton?.Dispose();
            DetailsButton?.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose

        #region LabelSettings() and ButtonSettings()

        /// <summary>
        /// Draws the current machine mode text at the form location offset by the tracking-label
        /// distances; for example, with Location.X 0 and a side distance of 10 the text starts at x
        /// 10.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Both buttons come from the shared button factory; their Pressed events are detached
        /// again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }
        #endregion LabelSettings() and ButtonSettings()

        #region BackButton_Pressed

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            Forms.Settings.Hardware.HardwareSettingsForm hardwareSettingsForm = new Forms.Settings.Hardware.HardwareSettingsForm(mainMenuForm);
            hardwareSettingsForm.Visible = true;
            hardwareSettingsForm.Activate();

            DisposeAndClose();
        }

        #endregion BackButton_Pressed

        #region DetailsButton_Pressed

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Rejects a negative index or one at or past the array length, so the array access
            // below cannot go out of range.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= this.messagesWithSubjectsOnly.Length)
            {
                return;
            }

            // Disabled first so that no further press is handled on this form while the next form
            // opens and this one closes.
            this.Enabled = false;

            // The row index selects the array element, and that element's ID is handed to the
            // message view.
            ViewMessageForm viewMessageForm = new ViewMessageForm(mainMenuForm, this.messagesWithSubjectsOnly[listBox.SelectedIndex].ID, false);
            viewMessageForm.Visible = true;
            viewMessageForm.Activate();

            DisposeAndClose();
        }

        #endregion DetailsButton_Pressed

        #region Dispose and InitializeComponent

        /// <summary>
        /// Disposes the designer container only when called with disposing true and the container
        /// exists, then defers to the base form.
        /// </summary>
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
            this.Name = "MessagesForm";
            this.Text = "MessagesForm";
            this.ResumeLayout(false);
        }

        #endregion Dispose and InitializeComponent
    }
}
