/*
 * Displays one message read-only, with its subject, sender, local send time and body, and records
 * on a background thread that the current user has read it. The constructor loads the message by
 * ID before building the form, because every label reads from it. The buttons are built before the
 * labels, since the body's height depends on the Back button's position. The useShowDialog flag,
 * fixed at construction, decides how both buttons leave the form. In modal use they set
 * DialogResult to OK; otherwise they open the next form modelessly. Both buttons then call
 * DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ClassDefinitions;
using ZalriVia.GraphicClasses.Controls;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using System.Drawing.Drawing2D;
using System.Threading;

namespace ZalriVia.MainMenu.Messages
{
    partial class ViewMessageForm : ZalriViaForm
    {
        PictureBoxButton BackButton, ReplyButton;
        LabelDPText labelDPBody, labelDPSubject, labelDPTime, labelDPUser;
        /// <summary>
        /// Loaded once in the constructor. All label texts and the read receipt come from this
        /// object.
        /// </summary>
        MessageClass message;
        /// <summary>
        /// True when the caller shows this form with ShowDialog. The button handlers then set
        /// DialogResult instead of opening a replacement form.
        /// </summary>
        bool useShowDialog;

        #region "Form Construction and Disposal"
        internal ViewMessageForm(MainMenuForm mainMenuFormIncoming, long messageID, bool useShowDialog)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.useShowDialog = useShowDialog;
            // Must run before AddControlsAndCreateObjects, which reads Subject, NameOfUploader,
            // TimeSent and Body from this object.
            message = MessageOperations.GetMessageFromID(messageID);
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Buttons come first because the body label's height below is computed from
                // BackButton.Location.Y.
                ButtonSettings();
                LabelSettings();
                labelDPSubject = new ZalriVia.GraphicClasses.Controls.LabelDPText(this);
                labelDPSubject.Text = message.Subject;
                labelDPSubject.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_26f);
                // Each value is scaled separately, so rows stack from scaled pieces. Before
                // scaling, the subject is 40 high at y 40, the sender row starts 5 below it at 85
                // and is 20 high, and the body starts 5 below that at 110.
                labelDPSubject.Location = new System.Drawing.Point(SizeAndLocationClass.AdjustToScreenSize(10), SizeAndLocationClass.AdjustToScreenSize(40));
                labelDPSubject.Size = new System.Drawing.Size(this.Width - SizeAndLocationClass.AdjustToScreenSize(20), SizeAndLocationClass.AdjustToScreenSize(40));
                labelDPSubject.ScrollBars = ScrollBars.None;
                labelDPSubject.ReadOnly = true;
                labelDPSubject.BringToFront();
                labelDPSubject.SelectionStart = 0;
                labelDPSubject.SelectionLength = 0;

                labelDPUser = new ZalriVia.GraphicClasses.Controls.LabelDPText(this);
                labelDPUser.Text = mainMenuForm.allTextStrings.Navigation_From + ": " + message.NameOfUploader;
                labelDPUser.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_14f);
                labelDPUser.Location = new System.Drawing.Point(labelDPSubject.Location.X, labelDPSubject.Location.Y + labelDPSubject.Height + SizeAndLocationClass.AdjustToScreenSize(5));
                // The sender takes the left half and the time the right half. For a form 640 wide,
                // half is 320, so before scaling the sender box is 300 wide at x 10 and the time
                // box is 300 wide at x 330.
                labelDPUser.Size = new System.Drawing.Size((int)Math.Round(this.Width / 2.0, 0) - SizeAndLocationClass.AdjustToScreenSize(20), SizeAndLocationClass.AdjustToScreenSize(20));
                labelDPUser.ScrollBars = ScrollBars.None;
                labelDPUser.ReadOnly = true;
                labelDPUser.BringToFront();
                labelDPUser.SelectionStart = 0;
                labelDPUser.SelectionLength = 0;

                labelDPTime = new ZalriVia.GraphicClasses.Controls.LabelDPText(this);
                // The offset is converted to local time and formatted with the current culture's
                // default pattern.
                labelDPTime.Text = message.TimeSent.LocalDateTime.ToString();
                labelDPTime.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_14f);
                labelDPTime.Location = new System.Drawing.Point((int)Math.Round(this.Width / 2.0, 0) + SizeAndLocationClass.AdjustToScreenSize(10), labelDPSubject.Location.Y + labelDPSubject.Height + SizeAndLocationClass.AdjustToScreenSize(5));
                labelDPTime.Size = new System.Drawing.Size((int)Math.Round(this.Width / 2.0, 0) - SizeAndLocationClass.AdjustToScreenSize(20), SizeAndLocationClass.AdjustToScreenSize(20));
                labelDPTime.ScrollBars = ScrollBars.None;
                labelDPTime.ReadOnly = true;
                labelDPTime.BringToFront();
                labelDPTime.SelectionStart = 0;
                labelDPTime.SelectionLength = 0;
                labelDPTime.TextAlign = HorizontalAlignment.Right;  

                labelDPBody = new ZalriVia.GraphicClasses.Controls.LabelDPText(this);
                labelDPBody.Text = message.Body;
                labelDPBody.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
                labelDPBody.Location = new System.Drawing.Point(SizeAndLocationClass.AdjustToScreenSize(10), labelDPTime.Location.Y + labelDPTime.Height + SizeAndLocationClass.AdjustToScreenSize(5));
                // Height is the Back button's Y less a scaled 120, so the body ends above the
                // buttons.
                labelDPBody.Size = new System.Drawing.Size(this.Width - SizeAndLocationClass.AdjustToScreenSize(20), BackButton.Location.Y - SizeAndLocationClass.AdjustToScreenSize(120));
                // Scroll bars are decided only after text, font and size are set, since all three
                // affect whether they are needed.
                labelDPBody.ScrollBars = SizeAndLocationClass.GetVerticalScrollBarsIfNeeded(labelDPBody);
                labelDPBody.ReadOnly = true;
                labelDPBody.BringToFront();
                labelDPBody.SelectionStart = 0;
                labelDPBody.SelectionLength = 0;

                // The receipt is written on a thread-pool thread so the database call does not
                // hold up the form.
                ThreadPool.QueueUserWorkItem(StoreMessageRead);
            }
            catch (OutOfMemoryException oome)
            {
                // On out-of-memory it reports usage and releases the picture box and any buttons
                // already made. It then forces a collection and calls itself to rebuild the form
                // from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null) { BackButton.Dispose(); }
                if (ReplyButton != null) { ReplyButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();

                oome.ToString();  //for debugging break points

                AddControlsAndCreateObjects();
            }
        }

        private void StoreMessageRead(object obj)
        {
            try
            {
                // Any exception from the insert is swallowed, so a failed receipt still leaves the
                // message shown and nothing is reported.
                DatabaseOperationsZalriViaCloud.MessageOperations.InsertReadMessage(message.ID, mainMenuForm.UserClass.ID);
            }
            catch { }
        }

        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (ReplyButton != null) { ReplyButton.Dispose(); }
            if (ReplyButton != null) { ReplyButton.Pressed -= ReplyButton_Pressed; }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (ReplyButton != null) { ReplyButton.Dispose(); }
            UseFulDisposeMethods.Dispose(labelDPTime);
            UseFulDisposeMethods.Dispose(labelDPSubject);
            UseFulDisposeMethods.Dispose(labelDPBody);
            UseFulDisposeMethods.Dispose(labelDPUser);

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region "Label methods"
        private void LabelSettings()
        {
            // Draws the machine mode text onto the form's graphics, offset from the form's
            // location by the tracking label distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        #endregion
        #region "Button methods"
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            ReplyButton = mainMenuForm.gmc.buttonMet.GetRegularReplyButton(mainMenuForm, this);
            ReplyButton.Pressed += new EventHandler(ReplyButton_Pressed);
        }

        void ReplyButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first blocks further presses while the next form is created.
            this.Enabled = false;
            ReplyToMessageForm f = new ReplyToMessageForm(mainMenuForm, message, useShowDialog);
            // In modal use the reply form is also shown modally, and this form reports OK only
            // after it closes. Otherwise the reply form is shown and this form closes at once.
            if (useShowDialog)
            {  
                f.ShowDialog();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                f.Visible = true;
                f.Activate();
            }
            DisposeAndClose();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // In modal use the caller resumes once DialogResult is set. Otherwise a new message
            // list is built from the subjects already held in syncWithOffice.
            if (useShowDialog)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessagesForm f = new MessagesForm(mainMenuForm, mainMenuForm.syncWithOffice.messagesWithSubjectsOnly);

                f.Visible = true;
                f.Activate();
            }

            DisposeAndClose();
        }
        #endregion
    }
}
