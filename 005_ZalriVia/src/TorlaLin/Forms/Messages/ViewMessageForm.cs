/*
 * Loads one message by ID and shows its subject, sender, local send time and body in read-only
 * text labels, with Back and Reply buttons. The constructor fetches the message before building
 * controls, because every label reads from it. The subject sits at the top, sender and time share
 * the next row, and the body fills the space down to just above the Back button, so the buttons
 * must exist before the labels are placed. After layout, a thread-pool work item records the
 * message as read by the current user, and any failure there is ignored. Reply opens
 * ReplyToMessageForm with the loaded message, modally when useShowDialog is true; Back sets
 * DialogResult or opens MessagesForm. Both end with DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using Graphics = System.Drawing.Graphics;
using ZalriVia.MainMenu.Messages;
using MessageClass = ClassDefinitions.MessageClass;
using MessageOperations = ZalriVia.DatabaseOperationsZalriViaCloud.MessageOperations;

namespace TorlaLin.Forms.Messages;

public class ViewMessageForm : ZalriViaForm
{
    private PictureBoxButton BackButton;
    private LabelDPText labelDPBody;
    private LabelDPText labelDPSubject;
    private LabelDPText labelDPTime;
    private LabelDPText labelDPUser;
    /// <summary>
    /// Fetched once in the constructor and used both for display and for the read record and the
    /// reply.
    /// </summary>
    private readonly MessageClass message;
    private PictureBoxButton ReplyButton;
    private readonly bool useShowDialog;

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private IContainer components = null;

    public ViewMessageForm(MainMenuForm mainMenuFormIncoming, long messageID, bool useShowDialog)
    {
        InitializeComponent();
        mainMenuForm = mainMenuFormIncoming;
        this.useShowDialog = useShowDialog;
        // The message is loaded synchronously on the constructing thread, before any control
        // exists.
        message = MessageOperations.GetMessageFromID(messageID);
        AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
        // ButtonSettings runs before the labels because the body's height is computed from
        // BackButton.Location.Y.
        try
        {
            //set standard window settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //add button
            ButtonSettings();
            //add labels
            LabelSettings();
            //labelDPSubject
            labelDPSubject = new LabelDPText(this);
            labelDPSubject.Text = message.Subject;
            labelDPSubject.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_26f);
            labelDPSubject.Location = new Point(SizeAndLocationClass.AdjustToScreenSize(10),
                SizeAndLocationClass.AdjustToScreenSize(40));
            // Spans the form with a 10-unit margin on each side, hence the width minus 20.
            labelDPSubject.Size = new Size(Width - SizeAndLocationClass.AdjustToScreenSize(20),
                SizeAndLocationClass.AdjustToScreenSize(40));
            labelDPSubject.ScrollBars = ScrollBars.None;
            labelDPSubject.ReadOnly = true;
            labelDPSubject.BringToFront();
            // A zero-length selection at position 0 leaves no text highlighted and the view at the
            // start.
            labelDPSubject.SelectionStart = 0;
            labelDPSubject.SelectionLength = 0;
            //labelDPUser
            labelDPUser = new LabelDPText(this);
            labelDPUser.Text = mainMenuForm.allTextStrings.Navigation_From + ": " + message.NameOfUploader;
            labelDPUser.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_14f);
            // Placed 5 units below the subject; with no scaling that is 40 + 40 + 5 = 85.
            labelDPUser.Location = new Point(labelDPSubject.Location.X,
                labelDPSubject.Location.Y + labelDPSubject.Height +
                SizeAndLocationClass.AdjustToScreenSize(5));
            // Takes the left half of the form: for a Width of 638 with no scaling, round(319) - 20
            // = 299 units.
            labelDPUser.Size = new Size(
                (int)Math.Round(Width / 2d, 0) - SizeAndLocationClass.AdjustToScreenSize(20),
                SizeAndLocationClass.AdjustToScreenSize(20));
            labelDPUser.ScrollBars = ScrollBars.None;
            labelDPUser.ReadOnly = true;
            labelDPUser.BringToFront();
            labelDPUser.SelectionStart = 0;
            labelDPUser.SelectionLength = 0;
            //labelDPTime
            labelDPTime = new LabelDPText(this);
            // The time sent is shown in local time. The string uses the
            // current culture's default format.
            labelDPTime.Text = message.TimeSent.LocalDateTime.ToString();
            labelDPTime.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_14f);
            // Shares the sender's row and starts 10 units past the middle; with Width 638 and no
            // scaling it runs from 329 to 628.
            labelDPTime.Location = new Point(
                (int)Math.Round(Width / 2d, 0) + SizeAndLocationClass.AdjustToScreenSize(10),
                labelDPSubject.Location.Y + labelDPSubject.Height +
                SizeAndLocationClass.AdjustToScreenSize(5));
            labelDPTime.Size = new Size(
                (int)Math.Round(Width / 2d, 0) - SizeAndLocationClass.AdjustToScreenSize(20),
                SizeAndLocationClass.AdjustToScreenSize(20));
            labelDPTime.ScrollBars = ScrollBars.None;
            labelDPTime.ReadOnly = true;
            labelDPTime.BringToFront();
            labelDPTime.SelectionStart = 0;
            labelDPTime.SelectionLength = 0;
            // Right-aligned so the time sits against the right margin, opposite the sender.
            labelDPTime.TextAlign = HorizontalAlignment.Right;
            //labelDPBody
            labelDPBody = new LabelDPText(this);
            labelDPBody.Text = message.Body;
            labelDPBody.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            labelDPBody.Location = new Point(SizeAndLocationClass.AdjustToScreenSize(10),
                labelDPTime.Location.Y + labelDPTime.Height +
                SizeAndLocationClass.AdjustToScreenSize(5));
            // The top is 85 + 20 + 5 = 110 with no scaling, so a height of BackButton.Y - 120 ends
            // the body 10 units above the Back button.
            labelDPBody.Size = new Size(Width - SizeAndLocationClass.AdjustToScreenSize(20),
                BackButton.Location.Y - SizeAndLocationClass.AdjustToScreenSize(120));
            // Set after the text, font and size are assigned, so the scroll-bar choice is made for
            // the final content and area.
            labelDPBody.ScrollBars = SizeAndLocationClass.GetVerticalScrollBarsIfNeeded(labelDPBody);
            labelDPBody.ReadOnly = true;
            labelDPBody.BringToFront();
            labelDPBody.SelectionStart = 0;
            labelDPBody.SelectionLength = 0;

            // Recording the read runs on a pool thread so the database call does not hold up the
            // UI; it is queued only after the layout has finished without error.
            ThreadPool.QueueUserWorkItem(StoreMessageRead);
        }
        catch (OutOfMemoryException memoryException)
        {
            // Reports memory, disposes the drawing surface and any buttons made, collects garbage,
            // and rebuilds by calling itself.
            MessageBox.Show(
                "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
            MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                            GC.GetTotalMemory(false));
            PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (ReplyButton != null) ReplyButton.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            memoryException.ToString();
            AddControlsAndCreateObjects();
        }
    }

    private void StoreMessageRead(object obj)
    {
        try
        {
            // Reads message.ID and the current user's ID from the pool thread. Any exception is
            // swallowed, so the message stays on screen even if the read is not stored.
            MessageOperations.InsertReadMessage(message.ID, mainMenuForm.UserClass.ID);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Unlike the other message forms, this also disposes the four text labels before the form
    /// itself is closed and disposed.
    /// </summary>
    public override void DisposeAndClose()
    {
        if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        if (BackButton != null) BackButton.Dispose();
        if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
        if (ReplyButton != null) ReplyButton.Dispose();
        if (ReplyButton != null) ReplyButton.Pressed -= ReplyButton_Pressed;
        if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        if (BackButton != null) BackButton.Dispose();
        if (ReplyButton != null) ReplyButton.Dispose();
        UseFulDisposeMethods.Dispose(labelDPTime);
        UseFulDisposeMethods.Dispose(labelDPSubject);
        UseFulDisposeMethods.Dispose(labelDPBody);
        UseFulDisposeMethods.Dispose(labelDPUser);
        UseFulDisposeMethods.CloseAndDispose(this);
    }

    private void LabelSettings()
    {
        // Draws the machine mode text at the standard tracking-label offset, as on the other
        // message forms.
        Graphics_ZalriViaForm.DrawString(
            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
    }

    private void ButtonSettings()
    {
        // Creates the Back button that the body label's height depends on.
        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
        BackButton.Pressed += BackButton_Pressed;

        ReplyButton = mainMenuForm.gmc.buttonMet.GetRegularReplyButton(mainMenuForm, this);
        ReplyButton.Pressed += ReplyButton_Pressed;
    }

    private void ReplyButton_Pressed(object sender, EventArgs e)
    {
        // Disabled before the reply form is built, so no further presses act on this form.
        Enabled = false;
        // The already loaded message is passed, so the reply form needs no second fetch to get the
        // subject and uploader.
        var replyToMessageForm = new ReplyToMessageForm(mainMenuForm, message, useShowDialog);
        if (useShowDialog)
        {
            // Blocks until the reply form closes, then this form reports OK.
            replyToMessageForm.ShowDialog();
            DialogResult = DialogResult.OK;
        }
        else
        {
            replyToMessageForm.Visible = true;
            replyToMessageForm.Activate();
        }

        // The view closes in both modes; in modeless mode the reply form stays open on its own.
        DisposeAndClose();
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
        Enabled = false;
        // In dialog mode the caller regains control with OK; otherwise the messages list is
        // reopened from the main menu's synced messages.
        if (useShowDialog)
            DialogResult = DialogResult.OK;
        else
            new MessagesForm(mainMenuForm, mainMenuForm.syncWithOffice.messagesWithSubjectsOnly)
                { Visible = true }.Activate();

        DisposeAndClose();
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only when disposing explicitly, then calls the base.
        if (disposing) components?.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        //
        // MessageForm
        //
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScroll = true;
        ClientSize = new Size(638, 455);
        Name = "MessageForm";
        Text = "MessageForm";
        ResumeLayout(false);
    }
}
