/*
 * Lists the subjects of a message array it is given, and lets the user open the selected message
 * in a ViewMessageForm or go back. The constructor stores the main menu form, the array and the
 * useShowDialog flag before AddControlsAndCreateObjects builds the list box, the two buttons and
 * the tracking label, because that build reads those fields. With useShowDialog true, the handlers
 * hand control back by setting DialogResult, and the details view is shown modally first.
 * Otherwise they open the next form as a separate visible window. Both handlers finish with
 * DisposeAndClose, which unhooks the button events and closes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using Graphics = System.Drawing.Graphics;
using MessageClass = ClassDefinitions.MessageClass;

namespace TorlaLin.Forms.Messages;

public class NewMessagesForm : ZalriViaForm
{
    private PictureBoxButton BackButton;
    private PictureBoxButton DetailsButton;
    private OneColumnListBox listBox;
    /// <summary>
    /// Item i of the list box is always newMessages[i], since items are added in array order;
    /// DetailsButton_Pressed depends on that match to turn the selected index back into a message.
    /// </summary>
    private readonly MessageClass[] newMessages;
    /// <summary>
    /// True means this form runs inside ShowDialog and hands control back through DialogResult;
    /// false means it opens the next form itself.
    /// </summary>
    private readonly bool useShowDialog;

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private IContainer components = null;

    public NewMessagesForm(MainMenuForm mainMenuFormIncoming, MessageClass[] newMessages, bool useShowDialog)
    {
        // mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        // step of that method reads it.
        InitializeComponent();
        mainMenuForm = mainMenuFormIncoming;
        this.useShowDialog = useShowDialog;
        this.newMessages = newMessages;
        AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
        try
        {
            //set standard window settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //add
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_NewMessages,
                mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
            // Only the subject is shown; a null array would throw here on Length.
            for (var i = 0; i < newMessages.Length; i++) listBox.AddItem(newMessages[i].Subject);
            // A non-empty list starts with its first subject selected; with no items nothing can
            // be selected, so the empty list box is drawn directly instead.
            if (listBox.NumberOfItems > 0)
                listBox.SelectedIndex = 0;
            else
                listBox.DrawListBox();
            //add button
            ButtonSettings();
            //add labels
            LabelSettings();
        }
        catch (OutOfMemoryException memoryException)
        {
            // On running out of memory it reports the current managed memory, disposes the drawing
            // surface and any buttons already made, forces a full collection, and then calls
            // itself to rebuild, so each further failure repeats this cycle.
            MessageBox.Show(
                "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
            MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                            GC.GetTotalMemory(false));
            PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            memoryException.ToString();
            AddControlsAndCreateObjects();
        }
    }

    public override void DisposeAndClose()
    {
        // The null checks let this run even if the buttons were never created, for example after a
        // failed build.
        if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        if (BackButton != null) BackButton.Dispose();
        if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
        if (DetailsButton != null) DetailsButton.Dispose();
        if (DetailsButton != null) DetailsButton.Pressed -= DetailsButton_Pressed;
        if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        if (BackButton != null) BackButton.Dispose();
        if (DetailsButton != null) DetailsButton.Dispose();
        UseFulDisposeMethods.CloseAndDispose(this);
    }

    private void LabelSettings()
    {
        // The machine mode text is drawn onto the form's graphics at fixed offsets from the form's
        // Location, with a font scaled to the screen.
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

        DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
        DetailsButton.Pressed += DetailsButton_Pressed;
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
        // Disabling the form first stops further presses while the next form is being opened.
        Enabled = false;
        // In dialog mode the caller regains control with OK; otherwise the hardware settings form
        // is opened in place of this one.
        if (useShowDialog)
            DialogResult = DialogResult.OK;
        else
            new HardwareSettingsForm(mainMenuForm) { Visible = true }.Activate();
        DisposeAndClose();
    }

    private void DetailsButton_Pressed(object sender, EventArgs e)
    {
        // Returns without action when the index is outside the array, so with an empty array the
        // button does nothing.
        if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= newMessages.Length) return;
        Enabled = false;
        // Only the ID is passed; ViewMessageForm loads the full message itself.
        var viewMessageForm = new ViewMessageForm(mainMenuForm, newMessages[listBox.SelectedIndex].ID, useShowDialog);
        if (useShowDialog)
        {
            // ShowDialog blocks until the message view closes, and only then does this form report
            // OK and close.
            viewMessageForm.ShowDialog();
            DialogResult = DialogResult.OK;
        }
        else
        {
            viewMessageForm.Visible = true;
            viewMessageForm.Activate();
        }

        DisposeAndClose();
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is never assigned here, so the null-conditional call skips it.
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
        // NewMessagesForm
        //
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScroll = true;
        ClientSize = new Size(638, 455);
        Name = "NewMessagesForm";
        Text = "NewMessagesForm";
        ResumeLayout(false);
    }
}
