/*
 * Lets the user type a reply to one message on an on-screen keyboard and send it to that message's
 * uploader. The constructor stores the main menu form, the original message and the useShowDialog
 * flag, then builds the keyboard, the Back and Send buttons, and the tracking label. Send stores a
 * new message whose subject is the original subject prefixed with "Re:" and whose body is the
 * keyboard text. Either button then sets DialogResult OK in dialog mode, or opens MessagesForm
 * with the main menu's synced message list, and closes through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using Graphics = System.Drawing.Graphics;

namespace TorlaLin.Forms.Messages;

public class ReplyToMessageForm : ZalriViaForm
{
    private PictureBoxButton BackButton;
    private PictureBoxButton SendButton;
    private KeyBoard keyBoard;
    /// <summary>
    /// The reply's subject and its single recipient are both taken from this message when Send is
    /// pressed.
    /// </summary>
    private readonly MessageClass originalMessage;
    private readonly bool useShowDialog;

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private IContainer components = null;

    public ReplyToMessageForm(MainMenuForm mainMenuFormIncoming, MessageClass message, bool useShowDialog)
    {
        InitializeComponent();
        mainMenuForm = mainMenuFormIncoming;
        this.useShowDialog = useShowDialog;
        originalMessage = message;
        // Runs last, after mainMenuForm and originalMessage are set, because the build reads
        // mainMenuForm.
        AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
        // The keyboard made here holds the text that SendButton_Pressed later reads as the reply
        // body.
        try
        {
            //set standard window settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //add
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Navigation_WriteMessage, mainMenuForm,
                KeyBoard.TypeOfKeyBoard.Regular);
            //add button
            ButtonSettings();
            //add labels
            LabelSettings();
        }
        catch (OutOfMemoryException memoryException)
        {
            // Same recovery as in the other message forms: report memory, dispose the surface and
            // any made buttons, collect, then rebuild by calling itself.
            MessageBox.Show(
                "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
            MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                            GC.GetTotalMemory(false));
            PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SendButton != null) SendButton.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            memoryException.ToString();
            AddControlsAndCreateObjects();
        }
    }

    public override void DisposeAndClose()
    {
        // Each step checks for null, so closing works even when a button was never created.
        if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        if (BackButton != null) BackButton.Dispose();
        if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
        if (SendButton != null) SendButton.Dispose();
        if (SendButton != null) SendButton.Pressed -= SendButton_Pressed;
        if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        if (BackButton != null) BackButton.Dispose();
        if (SendButton != null) SendButton.Dispose();
        UseFulDisposeMethods.CloseAndDispose(this);
    }

    private void LabelSettings()
    {
        // Draws the current machine mode at the standard tracking-label offset from the form's
        // position.
        Graphics_ZalriViaForm.DrawString(
            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
    }

    private void ButtonSettings()
    {
        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
        BackButton.Pressed += BackButton_Pressed;

        SendButton = mainMenuForm.gmc.buttonMet.GetRegularSendButton(mainMenuForm, this);
        SendButton.Pressed += SendButton_Pressed;
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
        // Disabled first so a second press cannot act while the form is switching.
        Enabled = false;
        // Going back without sending opens the messages list built from
        // mainMenuForm.syncWithOffice.messagesWithSubjectsOnly, unless this form is running as a
        // dialog.
        if (useShowDialog)
            DialogResult = DialogResult.OK;
        else
            new MessagesForm(mainMenuForm, mainMenuForm.syncWithOffice.messagesWithSubjectsOnly)
                { Visible = true }.Activate();
        DisposeAndClose();
    }

    private void SendButton_Pressed(object sender, EventArgs e)
    {
        // Blocks further presses before the store call, which runs on the UI thread.
        Enabled = false;
        // For an original subject "Hello" the reply subject is "Re:Hello", with no space. The
        // recipient array holds one UserClass built from 0 and the original uploader's ID. An
        // exception from the store call leaves the handler before it navigates or closes.
        MessageOperations.StoreNewMessageToUsers(new MessageClass
        {
            UserIDUploadeder = mainMenuForm.UserClass.ID, Subject = "Re:" + originalMessage.Subject,
            Body = keyBoard.Text
        }, new[] { new UserClass(0, originalMessage.UserIDUploadeder) });
        // Reached only after the store call returns, so navigation follows a completed send.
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
        // Releases the designer container only on explicit disposal, then lets the base form
        // dispose.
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
        // ReplyToMessageForm
        //
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScroll = true;
        ClientSize = new Size(638, 455);
        Name = "ReplyToMessageForm";
        Text = "ReplyToMessageForm";
        ResumeLayout(false);
    }
}
