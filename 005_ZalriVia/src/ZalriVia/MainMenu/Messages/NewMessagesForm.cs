/*
 * Lists the subjects of a given array of messages and lets the user open one or go back. The
 * constructor stores the main menu, the messages and a mode flag, then builds the list box, wires
 * the Back and View buttons, and draws a tracking label. The flag chooses the flow. In modal use,
 * each handler sets DialogResult so the caller resumes. Otherwise, each handler opens the next
 * form itself. Both button handlers end by calling DisposeAndClose.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Messages;
using ZalriVia.MainMenu.Settings;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia.MainMenu.Messages
{
    internal class NewMessagesForm : ZalriViaForm 
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Row order in the list box matches this array, so a selected row index is used directly
        /// as an index into it.
        /// </summary>
        private ClassDefinitions.MessageClass[] newMessages;
        /// <summary>
        /// True when the form is shown modally; it decides how both handlers hand control back and
        /// is passed on to ViewMessageForm.
        /// </summary>
        private bool useShowDialog;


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
            // NewMessagesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMessagesForm";
            this.Text = "NewMessagesForm";
            this.ResumeLayout(false);
        }

     
        #endregion
        #region Constructors

        /// <summary>
        /// Fields are assigned before AddControlsAndCreateObjects because that method reads
        /// mainMenuForm and newMessages.
        /// </summary>
        internal NewMessagesForm(MainMenuForm mainMenuFormIncoming, ClassDefinitions.MessageClass[] newMessages, bool useShowDialog)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.useShowDialog = useShowDialog;
            this.newMessages = newMessages;
            AddControlsAndCreateObjects();
        }


        #endregion
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

    
                listBox =
                    new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_NewMessages, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
                // Subjects are added in array order, so row a corresponds to newMessages[a]; an
                // empty array adds no rows.
                for (int a = 0; a < this.newMessages.Length; a++)
                {
                    listBox.AddItem(this.newMessages[a].Subject);
                }
                // With at least one row the first is selected; otherwise DrawListBox is called
                // directly so the empty list still appears.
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
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it shows the current total memory, disposes the form's
                // picture box and any buttons already created, forces a collection and waits for
                // finalizers, then calls itself to build the controls again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }
                if (this.DetailsButton != null)
                {
                    this.DetailsButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box and both buttons, detaches the Pressed handlers, then closes
        /// the form through CloseAndDispose; the null checks let it run even if ButtonSettings
        /// never created the buttons.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    
        private void LabelSettings()
        {
    
            // Draws the current machine mode text in a screen-scaled regular font, offset from the
            // form's location by the configured side and top distances.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
        }
      
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further clicks while it hands over and closes.
            this.Enabled = false;
            // Modal use returns OK to the caller; otherwise the hardware settings form is opened
            // in its place.
            if (useShowDialog)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                HardwareSettingsForm NewF = new HardwareSettingsForm(mainMenuForm);
                NewF.Visible = true;
                NewF.Activate();
            }
            DisposeAndClose();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or the row has no matching message, for example
            // when SelectedIndex is -1.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= this.newMessages.Length) return;
            this.Enabled = false;
            // The selected message is identified by its ID, and the mode flag is passed on so the
            // view follows the same flow.
            ViewMessageForm NewF = new ViewMessageForm(mainMenuForm, this.newMessages[listBox.SelectedIndex].ID, this.useShowDialog);
            if (useShowDialog)
            {
                // ShowDialog blocks until the view closes, and only then does this form report OK
                // to its own caller.
                NewF.ShowDialog();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                NewF.Visible = true;
                NewF.Activate();
            }
            DisposeAndClose();
        
        }
    }
}
