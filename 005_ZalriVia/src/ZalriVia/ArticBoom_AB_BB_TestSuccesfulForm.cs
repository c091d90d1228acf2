/*
 * Shows the screen reached after an articulated-boom test passes, and sends the user on from it.
 * The constructor stores the main menu form and the two values it was given, then builds the
 * screen: standard window settings, then the Back and OK buttons, then the drawn text. A boolean
 * read through mainMenuForm.ex with selector 8 is checked twice. When drawing, it picks which
 * follow-up message to show. When OK is pressed, it picks whether MainTroubleshoot_form or
 * MainVerificationWindow opens next. Both buttons disable this form, open the next form, and only
 * then call DisposeAndClose to release the controls and close this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia
{
    namespace MainMenu
    {
        namespace SharedFormsDiggingWindows
        {
            namespace VerifyWindows
            {
                namespace TroubleShoot
                {
                    namespace ArticBoom_AB_BB_TestWizard
                    {
                        /// <summary>
                        /// This will be the Form that the user sees after the verification test for an Artic Boom is successful.
                        /// </summary>
                        internal class ArticBoom_AB_BB_TestSuccesfulForm : GraphicClasses.ZalriViaForm
                        {
                            /// <summary>
                            /// Designer container released in Dispose; InitializeComponent here
                            /// never assigns it, so it stays null unless something else fills it.
                            /// </summary>
                            private System.ComponentModel.IContainer components = null;
                            /// <summary>
                            /// Created in ButtonSettings and null before that, which is why
                            /// DisposeAndClose null-checks it.
                            /// </summary>
                            private GraphicClasses.PictureBoxButton BackButton;
                            /// <summary>
                            /// Not used for drawing; it is kept only so BackButton_Pressed can hand
                            /// the same value back to the previous test form.
                            /// </summary>
                            private float fMeasuredDistance;
                            /// <summary>
                            /// Like fMeasuredDistance, it is only passed on unchanged when Back
                            /// rebuilds the previous form.
                            /// </summary>
                            private PointInSequenceTroubleShootWizard pointInSequenceEnum;
                            /// <summary>
                            /// Created in ButtonSettings; pressing it stores two settings and moves
                            /// on to the troubleshoot or verification window.
                            /// </summary>
                            private GraphicClasses.PictureBoxButton OKButton;

                                #region Methods

                            /// <summary>
                            /// Used for disposal
                            /// </summary>
                            protected override void Dispose(bool disposing)
                            {
                                // Releases the container only during an explicit dispose
                                // (disposing true), not from a finalizer, and skips it when no
                                // container was created.
                                if (disposing && (components != null))
                                {
                                    components.Dispose();
                                }
                                // Runs whether or not the container existed, so the base form
                                // always releases its own resources.
                                base.Dispose(disposing);
                            }

                                    #region InitializeComponent
                                    /// <summary>
                                    /// Sets 96 DPI autoscaling and a 638x455 client area;
                                    /// SuspendLayout and ResumeLayout(false) batch these changes
                                    /// without forcing an immediate layout pass.
                                    /// </summary>
                                    private void InitializeComponent()
                                    {
                                        this.SuspendLayout();
                                        // 
                                        // Test1SuccesfulForm
                                        // 
                                        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                                        this.AutoScroll = true;
                                        this.ClientSize = new System.Drawing.Size(638, 455);
                                        this.Name = "Test1SuccesfulForm";
                                        this.Text = "Test1SuccesfulForm";
                                        this.ResumeLayout(false);


                                    }

                                    #endregion

                                    /// <summary>
                                    /// The constructor. 
                                    /// the parameters are:
                                    /// mainMenuForm
                                    /// fMeasuredDistanceIncoming
                                    /// pointInSequenceEnumIncoming
                                    /// Also holds the AddControlsAndCreateObjects method.
                                    /// </summary>
                                    internal ArticBoom_AB_BB_TestSuccesfulForm(ZalriVia.MainMenu.MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming,
                                        PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
                                    {
                                        // The designer setup runs first so that the later window
                                        // settings are applied on top of it rather than
                                        // overwritten by it.
                                        InitializeComponent();
                                        // mainMenuForm is not declared in this non-partial class,
                                        // so it comes from the ZalriViaForm base; it must be set
                                        // before AddControlsAndCreateObjects, which reads almost
                                        // everything through it.
                                        this.mainMenuForm = mainMenuFormIncoming;
                                        this.fMeasuredDistance = fMeasuredDistanceIncoming;
                                        this.pointInSequenceEnum = pointInSequenceEnumIncoming;

                                        // Runs last, after all three fields are assigned, because
                                        // the button and label setup depend on mainMenuForm.
                                        AddControlsAndCreateObjects();
                                    }

                                    /// <summary>
                                    /// AddControlsAndCreateObjects for the Form.
                                    /// Holds the ButtonSettings and LabelSettings methods.
                                    /// </summary>
                                    internal override void AddControlsAndCreateObjects()
                                    {
                                        // Only OutOfMemoryException is caught; any other exception
                                        // from the setup calls goes on to the constructor's
                                        // caller.
                                        try
                                        {
                                            // Applied before any button or text is added; after an
                                            // out-of-memory retry, setup starts again from this
                                            // step.
                                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); //Start and set basics for form

                                            // The buttons are created before the text is drawn.
                                            ButtonSettings();   //Adds all the buttons to the form.

                                            // Draws the mode text, the fixed step counter and one
                                            // of two follow-up messages onto
                                            // Graphics_ZalriViaForm.
                                            LabelSettings();
                                          
                                        }
                                        catch (System.OutOfMemoryException outMem)
                                        {
                                            // Recovery path: it shows two message boxes, the
                                            // second with the current managed heap size, then
                                            // disposes the form's picture box. It forces a full
                                            // collection, waits for finalizers, and calls this
                                            // method again, so each further out-of-memory failure
                                            // adds one more nested retry.
                                            MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                                            MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                                            // Only the picture box is disposed here; buttons
                                            // created before the failure are left as they are.
                                            PictureBox_ZalriViaForm.Dispose();
                                            // Collect followed by WaitForPendingFinalizers lets
                                            // finalizable objects actually release memory before
                                            // the retry starts.
                                            GC.Collect();
                                            GC.WaitForPendingFinalizers();
                                            outMem.ToString(); //a little trick just to get anything out in the outMem variable
                                            //Restart this method
                                            AddControlsAndCreateObjects();
                                        }

                                    }

                                    /// <summary>
                                    /// LabelSettings for the Form.
                                    /// </summary>
                                    private void LabelSettings()
                                    {
                                        //------------------Label Text for the current machine Mode---------------
                                        Graphics_ZalriViaForm.DrawString(
                                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                        //for staus i.e 7/7
                                        //------------------Label Text for XX/XX---------------
                                        Graphics_ZalriViaForm.DrawString(
                                            "7/7",
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                            (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                                        //------------NOTICE IMPORTANT INFORMATION FOR THE USER-------------
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true) == false)
                                        {
                                            //---Notice important Information-----
                                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful +
                                           " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithBucketTestOne,
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                     new RectangleF(
                                                                    (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                   (float)(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65),
                                                                   500f,
                                                                   400f)));
                                        }
                                        else
                                        {
                                            // This branch is taken when the stored value is true.
                                            // The message ends with the go-to-verify-menu text
                                            // instead of the continue-with-bucket-test text, and
                                            // font, brush and box are the same in both branches.
                                            // The box top is FormTrackingLabelHeight plus
                                            // FormTrackingLabelDistanceFromTop plus 65, before
                                            // AdjustToScreenSize; for example, a height of 20 and
                                            // a distance of 10 give 95. The box is 500 by 400
                                            // before scaling, and the text wraps inside it.
                                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful +
                                           " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu,
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                     new RectangleF(
                                                                    (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    (float)(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65),
                                                                   500f,
                                                                   400f)));
                                        }
                                    }

                                    //
                                    // ButtonSettings: 
                                    // Initializes the BackButton and OKButton and adds event handler's to them with +=.
                                    //
                                    private void ButtonSettings()
                                    {
                                        //---------------------------------------
                                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                                        // This subscription is undone with -= in DisposeAndClose
                                        // before the form closes.
                                        BackButton.Pressed += new EventHandler(BackButton_Pressed);

                                        // The button label comes from Navigation_OK in the shared
                                        // text strings.
                                        OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
                                        // Like the Back handler, this is detached in
                                        // DisposeAndClose.
                                        OKButton.Pressed += new EventHandler(OKButton_Pressed);
                                    }

                                    /// <summary>
                                    /// Clean the Form.
                                    /// </summary>
                                internal override void DisposeAndClose()
                                {
                                    // Each step is null-checked, so the method also works when
                                    // ButtonSettings never ran or failed partway through. The
                                    // order is: dispose the picture box and both buttons, detach
                                    // both Pressed handlers, dispose the same three objects again,
                                    // then close the form.
                                    if (PictureBox_ZalriViaForm != null)
                                    {
                                        PictureBox_ZalriViaForm.Dispose();
                                    }
                                    if (BackButton != null)
                                    {
                                        BackButton.Dispose();
                                    }
                                    if (OKButton != null)
                                    {
                                        OKButton.Dispose();
                                    }
                                    if (BackButton != null)
                                    {
                                        // Removing a newly created EventHandler works because
                                        // delegates compare equal when they wrap the same target
                                        // and method.
                                        BackButton.Pressed -= new EventHandler(BackButton_Pressed);
                                    }
                                    if (OKButton != null)
                                    {
                                        OKButton.Pressed -= new EventHandler(OKButton_Pressed);
                                    }
                                    // The second pass repeats the same three null-checked
                                    // disposals that opened the method.
                                    if (PictureBox_ZalriViaForm != null)
                                    {
                                        PictureBox_ZalriViaForm.Dispose();
                                    }
                                    if (BackButton != null)
                                    {
                                        BackButton.Dispose();
                                    }
                                    if (OKButton != null)
                                    {
                                        OKButton.Dispose();
                                    }
                                    // Runs last, after every control and handler has been dealt
                                    // with, and closes and disposes the form itself.
                                    UseFulDisposeMethods.CloseAndDispose(this);
                                }

                                    //
                                    // BackButton_Pressed
                                    // Back button is pressed, disable this Form, open the previous test Form,
                                    // show it and then call DisposeAndClose to get rid of this Form.
                                    //
                                    void BackButton_Pressed(object sender, EventArgs e)
                                    {
                                        // Disabling first means this form takes no more input
                                        // while the previous form is being built and shown.
                                        Enabled = false;
                                        // Rebuilds the previous test form with the same distance
                                        // and sequence point this form received;
                                        // object-initializer syntax makes it visible before
                                        // Activate brings it forward.
                                        new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, pointInSequenceEnum)
                                        { Visible = true }.Activate();

                                        // This form is closed only after the replacement form is
                                        // visible and activated.
                                        DisposeAndClose();

                                    }

                                    //
                                    // OKButton_Pressed
                                    // OK button is pressed, store the verification settings and show either the
                                    // MainTroubleshoot_form or the MainVerificationWindow,
                                    // then call DisposeAndClose to get rid of this Form.
                                    //
                                    void OKButton_Pressed(object sender, EventArgs e)
                                    {
                                        // Stops further presses, including a second OK, from
                                        // reaching this form while settings are stored and the
                                        // next window opens.
                                        Enabled = false;

                                        //----------- START TROUBLESHOOT WITH WANT_IT_MEASUREMENT TEST--------------
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true) == false)
                                        {
                                            // Both branches store true under selector 6 and false
                                            // under selector 11, with true as the last argument.
                                            // Only the window opened afterwards differs. Each
                                            // ReturnPath_Verification_And_TroubleShoot call also
                                            // overwrites the shared sStringThatHasNoUse and
                                            // bLengthMeasurement fields on mainMenuForm.ex through
                                            // its out parameters.
                                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

                                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                                            // Opened when the value read with selector 8 is false,
                                            // the same case in which LabelSettings drew the
                                            // continue-with-bucket-test text.
                                            new MainTroubleshoot_form(mainMenuForm)
                                            { Visible = true }.Activate();
                                        }
                                        //----------- START VERIFICATION WIZARD NEXT TIME--------------
                                        else
                                        {                                        
                                            // Writes the same two values as the other branch, in
                                            // the same order.
                                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

                                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                                            // Opened when the value read with selector 8 is true,
                                            // matching the go-to-verify-menu text drawn on this
                                            // screen.
                                            new MainVerificationWindow(mainMenuForm)
                                            { Visible = true }.Activate();
                                        }

                                        // This form is closed in both branches, and only after the
                                        // next window is already shown.
                                        DisposeAndClose();
                                    
                                    }
                                #endregion
                                
                            }
                        }
                    }
                }
            }

        }
    }
