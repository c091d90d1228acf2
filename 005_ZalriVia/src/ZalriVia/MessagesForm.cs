/*
 * Lists message subjects in a one-column list box and lets the user either go back to the hardware
 * settings form or open the selected message in a ViewMessageForm. The constructor stores the main
 * menu form and the message array, then AddControlsAndCreateObjects builds the list, the buttons
 * and the mode label. Each button handler disables this form, shows the next form and then tears
 * this one down through DisposeAndClose. DisposeAndClose releases the controls, detaches the
 * button handlers and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitions;

namespace ZalriVia
{
    namespace MainMenu
    {
        namespace Messages
        {
            internal class MessagesForm : GraphicClasses.ZalriViaForm
            {

            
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
                    // MessagesForm
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                    this.AutoScroll = true;
                    this.ClientSize = new System.Drawing.Size(638, 455);
                    this.Name = "MessagesForm";
                    this.Text = "MessagesForm";
                    this.ResumeLayout(false);

                }

                #endregion

                private System.ComponentModel.IContainer components;

                GraphicClasses.PictureBoxButton BackButton;

                GraphicClasses.PictureBoxButton DetailsButton;

                GraphicClasses.OneColumnListBox listBox;

                /// <summary>
                /// Parallel to the list box items: item i shows
                /// messagesWithSubjectsOnly[i].Subject. DetailsButton_Pressed uses the selected
                /// index directly as an index into this array to find the message ID.
                /// </summary>
                MessageClass[] messagesWithSubjectsOnly;

                internal MessagesForm(MainMenuForm mainMenuFormIncoming, MessageClass[] messagesWithSubjectsOnly)
                {
                    InitializeComponent();

                    mainMenuForm = mainMenuFormIncoming;

                    this.messagesWithSubjectsOnly = messagesWithSubjectsOnly;

                    AddControlsAndCreateObjects();
                }

                /// <summary>
                /// On OutOfMemoryException the catch block reports memory usage, disposes the
                /// drawing surface and any buttons already created, and forces a full collection.
                /// It waits for finalizers and then calls this method again, so each further
                /// failure starts another attempt.
                /// </summary>
                internal override void AddControlsAndCreateObjects()
                {
                    try
                    {

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        listBox = new GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Subject, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);



                        // Items are added in array order so that list indices line up with array
                        // indices.
                        for (int i = 0; i < messagesWithSubjectsOnly.Length;i++ )
                        {
                            listBox.AddItem(messagesWithSubjectsOnly[i].Subject);
                        }


                        // An empty list gets no selection and is drawn directly, so the empty box
                        // still appears on the form.
                        if(listBox.NumberOfItems>0)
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
                    catch (System.OutOfMemoryException ex)
                    {
                        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                        // Releasing the drawing surface and buttons before collecting lets the
                        // retry start with their memory freed.
                        PictureBox_ZalriViaForm.Dispose();

                        if (BackButton != null)
                        {
                            BackButton.Dispose();
                        }

                        if (DetailsButton != null)
                        {
                            DetailsButton.Dispose();
                        }


                        GC.Collect();  // Garbage collect everything even if marked to be kept

                        GC.WaitForPendingFinalizers();  // Wait till Finalize's have been executed.
                                                        // All Finalize's execution take quite some time and is perfomed in a sepearate thread
                                                        // so we wait here till all have been done.

                        ex.ToString();

                        AddControlsAndCreateObjects();
                    }
                }

                /// <summary>
                /// Disposes the drawing surface and buttons, detaches the Pressed handlers and
                /// finally hands the form to UseFulDisposeMethods.CloseAndDispose. It is the last
                /// step of both button handlers.
                /// </summary>
                internal override void DisposeAndClose()
                {

                    if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

                    if (BackButton != null) { BackButton.Dispose(); }
                    if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

                    if (DetailsButton != null) { DetailsButton.Dispose(); }
                    if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

                    //5.
                    if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

                    //6.
                    if (BackButton != null) { BackButton.Dispose(); }
                    if (DetailsButton != null) { DetailsButton.Dispose(); }


                    //7.
                    UseFulDisposeMethods.CloseAndDispose(this);

                }

                private void LabelSettings()
                {

                    // The current machine mode text is drawn onto the form's graphics at the
                    // form's own location, shifted by the side and top distances from
                    // graphicParameters.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                }


                private void ButtonSettings()
                {
                    // Both buttons come pre-built from the shared button methods; only the
                    // handlers are attached here, and DisposeAndClose detaches the same handlers.
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

                }

                void BackButton_Pressed(object sender, EventArgs e)
                {

                    // The form is disabled first so no further clicks reach it while the next form
                    // is built and this one is closed.
                    this.Enabled = false;

                    Settings.HardwareSettingsForm newForm = new Settings.HardwareSettingsForm(mainMenuForm);
                    newForm.Visible = true;
                    newForm.Activate();

                    DisposeAndClose();
                }

            

                void DetailsButton_Pressed(object sender, EventArgs e)
                {

                    // With an empty list the selected index has no matching message, so nothing
                    // is opened.
                    if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= messagesWithSubjectsOnly.Length)
                    {
                        return;
                    }

                    this.Enabled = false;

                    // Only the ID of the selected message is passed on; for example, selecting the
                    // second subject opens messagesWithSubjectsOnly[1].ID.
                    ViewMessageForm newForm = new ViewMessageForm(mainMenuForm, messagesWithSubjectsOnly[listBox.SelectedIndex].ID, false);

                    newForm.Visible = true;
                    newForm.Activate();

                    DisposeAndClose();
                }

            }
        }
    }
}
