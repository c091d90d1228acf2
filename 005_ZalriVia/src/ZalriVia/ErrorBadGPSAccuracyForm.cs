#region Imports
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GnssPositioning;
using ZalriVia.Sensor.SerialPortIO;
#endregion
namespace ZalriVia
{
    namespace MainMenu
    {
        namespace SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
        {
            /// <summary>
            /// ErrorBadGPSAccuracyForm
            /// </summary>
            internal class ErrorBadGPSAccuracyForm : GraphicClasses.ZalriViaForm
            {
                #region COMMENT

                /* General
                 * 
                 * The user can do nothing with CE ZalriVia until the sequence of forms is complete.  Avoid using 
                 * ShowDialog, as it doesn't easily let you exit cleanly except by returning to ZalriVia.
                 * 
                 * */
                #endregion

                private GraphicClasses.PictureBoxButton OKButton;
                /// <summary>
                /// Holds designer components only; it stays null here because every control is
                /// built in code.
                /// </summary>
                private System.ComponentModel.IContainer components = null;

                #region Methods

                /// <summary>
                /// ErrorBadGPSAccuracyForm
                /// Holds the mainMenuForm and AddControlsAndCreateObjects method.
                /// </summary>
                internal ErrorBadGPSAccuracyForm(MainMenuForm mainMenuFormIncoming)
                {
                    // Runs before mainMenuForm is assigned; AddControlsAndCreateObjects goes last
                    // because the settings methods read mainMenuForm.
                    InitializeComponent();
                    this.mainMenuForm = mainMenuFormIncoming;
                    AddControlsAndCreateObjects();
                }

                /// <summary>
                /// DisposeAndClose for the Form.
                /// Disposes all the controls variables since they will no longer be used.
                /// </summary>
                internal override void DisposeAndClose()
                {
                    if (PictureBox_ZalriViaForm != null)
                    {
                        PictureBox_ZalriViaForm.Dispose();
                    }
                    if (OKButton != null)
                    {
                        OKButton.Dispose();
                    }
                    // Closes and disposes the form itself, so it must stay the final step.
                    UseFulDisposeMethods.CloseAndDispose(this);
                }

                /// <summary>
                /// AddControlsAndCreateObjects for the Form.
                /// Holds the ButtonSettings and LabelSettings methods.
                /// </summary>
                internal override void AddControlsAndCreateObjects()
                {
                    // On OutOfMemoryException the catch block frees controls, collects garbage and
                    // calls this method again with no retry limit.
                    try
                    {
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); //Start and set basics for form

                        ButtonSettings();   //Adds all the buttons to the form.

                        LabelSettings();
                    }
                    catch (System.OutOfMemoryException outMem)
                    {
                        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                        // Unlike OKButton below, this has no null check, so it throws if the
                        // exception happens before the picture box is created.
                        PictureBox_ZalriViaForm.Dispose();
                        if (OKButton != null)
                        {
                            OKButton.Dispose();
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        outMem.ToString(); //a little trick just to get anything out in the outMem variable
                        //Restart this method
                        AddControlsAndCreateObjects();
                    }
                }

                /// <summary>
                /// LabelSettings
                /// Draws the error text and the instruction text on the screen.
                /// </summary>
                private void LabelSettings()
                {
                    //----------- TO RESTART THE GPS FORM-----
                    Graphics_ZalriViaForm.DrawString("GPS fix lost. The accuracy is too poor to continue.",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(
                        (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        (float)(60),
                        mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                        mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));


                    // Drawn 75 units below the first message, which starts at 60; both positions
                    // are then scaled to the screen by AdjustToScreenSize.
                    Graphics_ZalriViaForm.DrawString("Make sure your GPS is receiving corrections and try again.",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(
                        (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        (float)(60+75),
                        mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                        mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                }

                //
                // ButtonSettings: 
                // Initializes the OKButton and adds its event handler with +=.
                //
                private void ButtonSettings()
                {
                    // The handler added here is the only way off this screen, because the form
                    // offers no other button.
                    OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
                    OKButton.Pressed += new EventHandler(OKButton_Pressed);
                }

                /// <summary>
                /// OKButton_Pressed
                /// If this is pressed, the user will be directed to the GPS digging form.
                /// </summary>
                void OKButton_Pressed(object sender, EventArgs e)
                {
                    // Starts the GPS digging form before this form is closed, so a screen is
                    // always showing.
                    mainMenuForm.StartGPSDiggingForm(false);

                    DisposeAndClose();
                }



                #endregion

                #region Dispose
                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
                protected override void Dispose(bool disposing)
                {
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }

                #region InitilizeComponent
                private void InitializeComponent()
                {
                    this.SuspendLayout();
                    // 
                    // ErrorBadGPSAccuracyForm
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                    this.AutoScroll = true;
                    this.ClientSize = new System.Drawing.Size(638, 455);
                    this.Name = "ErrorBadGPSAccuracyForm";
                    this.Text = "ErrorBadGPSAccuracyForm";
                    this.ResumeLayout(false);

                }
                #endregion
                #endregion

            }
        }
    }
}
