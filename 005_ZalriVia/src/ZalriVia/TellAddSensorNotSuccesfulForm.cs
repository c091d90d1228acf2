/*
 * Tells the user that a new sensor could not be connected and lists four possible reasons, with
 * the entered serial number shown in the first. DrawScreen paints the screen once into the form's
 * bitmap, and a WinForms timer then brings the form to the front every 1.5 seconds. Pressing OK
 * runs DisposeAndClose, which stops the timer and waits until the bDrawing flag is cleared. It
 * then releases the controls and makes the verifying connection form visible again before closing
 * this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia
{
    namespace Sensor
    {
        namespace VerifyConnectionForm
        {
            internal class TellAddSensorNotSuccesfulForm : GraphicClasses.ZalriViaForm
            {
                /// <summary>
                /// Set while DrawScreen or a timer tick is working and cleared when each finishes.
                /// It starts true, so it stays set until DrawScreen has run to its end, and
                /// DisposeAndClose waits on it.
                /// </summary>
                bool bDrawing = true;

                Timer windowsFormsTimer;
                
                string sSerialNumber;

                /// <summary>
                /// The form that opened this one; it is shown again when this form closes.
                /// </summary>
                VerifyingRadioConnectionForm verConForm;

                GraphicClasses.PictureBoxButton OKButton;

                private System.ComponentModel.IContainer components;

                /// <summary>
                /// InitializeComponent runs first. The fields are stored before
                /// AddControlsAndCreateObjects because the setup and drawing read mainMenuForm and
                /// the serial number.
                /// </summary>
                internal TellAddSensorNotSuccesfulForm(MainMenuForm mainMenuFormIncoming, string sSerialNumberIncoming, VerifyingRadioConnectionForm verConFormIncoming)
                {
                    InitializeComponent();

                    mainMenuForm = mainMenuFormIncoming;

                    sSerialNumber = sSerialNumberIncoming;

                    verConForm = verConFormIncoming;

                    AddControlsAndCreateObjects();
                }

                internal override void AddControlsAndCreateObjects()
                {
                    try
                    {
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();

                        // The timer starts before DrawScreen runs, and bDrawing keeps its initial
                        // true value until DrawScreen finishes.
                        windowsFormsTimer = new Timer();
                        windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                        // 1500 ms between ticks; each tick only raises this form above other
                        // windows.
                        windowsFormsTimer.Interval = 1500;
                        windowsFormsTimer.Enabled = true;

                        DrawScreen();
                    }
                    catch (System.OutOfMemoryException ex)
                    {
                        // Only the drawing surface is released before the forced collection. The
                        // retry creates a new OK button and a new timer, and each further
                        // out-of-memory failure starts another attempt.
                        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                        PictureBox_ZalriViaForm.Dispose();

                        GC.Collect();  // Garbage collect everything even if marked to be kept

                        GC.WaitForPendingFinalizers();  // Wait till Finalize's have been executed.
                                                        // All Finalize's execution take quite some time and is perfomed in a sepearate thread
                                                        // so we wait here till all have been done.

                        ex.ToString();

                        AddControlsAndCreateObjects();
                    }
                }

                private void ButtonSettings()
                {
                    OKButton =
                        mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);

                    OKButton.Pressed += new EventHandler(OKButton_Pressed);
                }


                internal override void DisposeAndClose()
                {
                    //1.
                    //If timer ticks before it is disposed, it will be showed incorrect pictures, which turns out wrong later on.
                    windowsFormsTimer.Enabled = false;

                    //2.
                    //If the timer ticks in this exact moment, some incorrect pictures will be drawn which will be wrong later on. So wait until we are done.
                    do { } while (bDrawing);


                    //3. 
                    if (OKButton != null) { OKButton.Dispose(); }
                    if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

                    // The verifying form is only made visible again here, not recreated.
                    if (verConForm != null) { verConForm.Visible = true;}

                    // Handlers are detached after the controls are disposed. The form itself is
                    // closed and disposed last, through UseFulDisposeMethods.CloseAndDispose.
                    if (windowsFormsTimer != null) { windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick); }

                   //4. OKButton
                    if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

                    //5.
                    if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

                    //6.
                    if (OKButton != null) { OKButton.Dispose(); }
                    
                    //7.
                    UseFulDisposeMethods.CloseAndDispose(this);
                }

                /// <summary>
                /// No other form is opened from here; the verifying form is simply shown again as
                /// part of DisposeAndClose.
                /// </summary>
                void OKButton_Pressed(object sender, EventArgs e)
                {
                    DisposeAndClose();
                }

                /// <summary>
                /// Raising the flag around BringToFront lets DisposeAndClose see a tick in
                /// progress. The form is brought forward again every interval, so it stays above
                /// other windows.
                /// </summary>
                void windowsFormsTimer_Tick(object sender, EventArgs e)
                {
                    bDrawing = true;

                    this.BringToFront();

                    bDrawing = false;
                }

                /// <summary>
                /// Paints the whole screen into the form's bitmap: the undisturbed background
                /// scaled to the bitmap size, a 20-point heading, a 16-point intro line and four
                /// numbered reasons. The text rectangles are 600 by 400 in base units and start at
                /// y 20, 80, 120, 160, 200 and 240, so the reasons sit 40 units apart. Each
                /// rectangle passes through AdjustToScreenSize.
                /// </summary>
                private void DrawScreen()
                {
                    //1.
                    bDrawing = true;

                    //2.
                    Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

                    //3.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_CouldNotConnectNewSensor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 20, 600, 400)));

                    //4.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_PossibleReasons, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 80, 600, 400)));

                    //5.
                    Graphics_ZalriViaForm.DrawString("1. " + sSerialNumber + " " + mainMenuForm.allTextStrings.Sensor_IsTheWrongSerialNumber, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 120, 600, 400)));

                    //6.
                    Graphics_ZalriViaForm.DrawString("2. " + mainMenuForm.allTextStrings.Sensor_NewSensorNoBattr, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 160, 600, 400)));

                    //7.
                    Graphics_ZalriViaForm.DrawString("3. " + mainMenuForm.allTextStrings.Sensor_IsOutOfReach, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 200, 600, 400)));

                    //8.
                    Graphics_ZalriViaForm.DrawString("4. " + mainMenuForm.allTextStrings.Sensor_IsBroken, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 240, 600, 400)));


                    //9.
                    PictureBox_ZalriViaForm.Refresh();

                    //10.
                    bDrawing = false;
                }



                /// <summary>
                /// Designer disposal: releases the component container when one exists, then lets
                /// the base form dispose.
                /// </summary>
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
                    // TellAddSensorNotSuccesfulForm
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                    this.AutoScroll = true;
                    this.ClientSize = new System.Drawing.Size(638, 455);
                    this.Name = "TellAddSensorNotSuccesfulForm";
                    this.Text = "TellAddSensorNotSuccesfulForm";
                    this.ResumeLayout(false);

                }

                #endregion
            }
        }
    }
}
