/*
 * Sets up full-screen or positioned borderless forms. The form's background comes from a shared
 * bitmap on MainMenuForm, scaled onto a per-form bitmap and shown in a PictureBox behind the
 * form's other controls. The two SetStandardWindowSettings overloads size the form to the screen
 * resolution stored on MainMenuForm and can draw a warning icon and text over the background.
 * SetWindowSettingsTellThing takes its size and position from a rectangle and draws no warning.
 * PictureBoxSettingsMethods separately builds a plain background PictureBox sized to a form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZalriVia.DataTuneClasses;
using ZalriVia.LogFiles.ActionLogMethods;

namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Gives ZalriVia forms their shared look: no border, black, cursor hidden, and a PictureBox
    /// behind all other controls that shows the background bitmap scaled to the form. Every Set
    /// method adds GotFocus and LostFocus handlers, and RelaseEvents removes them again.
    /// </summary>
    class WindowSettingsMethods
    {
        #region Dependant

        /// <summary>
        /// Source of all shared state read here: screen resolution, background bitmap, warning flag
        /// and text, colours and the serial port supervisor whose angles the debug keys change.
        /// </summary>
        MainMenuForm mainMenuForm;

        #endregion
        #region Constructors and Destructors, etc
        /// <summary>
        /// Only stores the reference, so MainMenuForm must have its resolution and background
        /// bitmap ready before any Set method is called.
        /// </summary>
        internal WindowSettingsMethods(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }
        /// <summary>
        /// Full-screen setup: the form is placed at (0,0) with the stored screen resolution as its
        /// size. The warning is drawn only when MainMenuForm's flag is on and its warning string is
        /// not empty.
        /// </summary>
        internal void SetStandardWindowSettings(ZalriViaForm zalriViaFormIncoming)
        {
            // Windows counts Cursor.Hide calls, so every extra hide needs a matching Cursor.Show
            // before the cursor appears again.
            Cursor.Hide();

            zalriViaFormIncoming.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            zalriViaFormIncoming.AutoScroll = false;
            zalriViaFormIncoming.AutoScrollMargin = new Size(0,0);
            zalriViaFormIncoming.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            zalriViaFormIncoming.BackColor = Color.Black;
            zalriViaFormIncoming.Enabled = true;
            zalriViaFormIncoming.Font = FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
            zalriViaFormIncoming.ForeColor = Color.Black;
            // With KeyPreview off, the debug KeyDown handler below fires only while the form
            // itself has focus, not while a child control does.
            zalriViaFormIncoming.KeyPreview = false;
            zalriViaFormIncoming.Location = new System.Drawing.Point(0, 0);
            zalriViaFormIncoming.MaximizeBox = false;
            zalriViaFormIncoming.MinimizeBox = false;
            zalriViaFormIncoming.ControlBox = false;
            zalriViaFormIncoming.FormBorderStyle = FormBorderStyle.None;
            // Together with Location (0,0) and no border, this makes the form cover the whole
            // screen.
            zalriViaFormIncoming.Size = new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            zalriViaFormIncoming.TopMost = false;
            zalriViaFormIncoming.WindowState = System.Windows.Forms.FormWindowState.Normal;


            //Get the bitmap from file, paint it on the bitmap of the zalriViaForm
            //Get the bitmap we need
            zalriViaFormIncoming.Bitmap_ZalriViaForm = new Bitmap(zalriViaFormIncoming.Width, zalriViaFormIncoming.Height);
            // The Graphics object stays on the form so later drawing, such as the warning here,
            // lands on the same bitmap that the PictureBox shows.
            zalriViaFormIncoming.Graphics_ZalriViaForm = Graphics.FromImage(zalriViaFormIncoming.Bitmap_ZalriViaForm);
            // Stretches the whole background to fill the form bitmap. For example, an 800x600
            // background on a 1024x768 form is scaled by 1.28 in both directions.
            zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, zalriViaFormIncoming.Bitmap_ZalriViaForm.Width, zalriViaFormIncoming.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            
            //Get the picturebox, provide it with the image as well as some other that I do not know what it is for
            zalriViaFormIncoming.PictureBox_ZalriViaForm = new PictureBox();
            // The box must be in the form's Controls before SendToBack can change its z-order
            // among the form's controls.
            zalriViaFormIncoming.Controls.Add(zalriViaFormIncoming.PictureBox_ZalriViaForm);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Height = zalriViaFormIncoming.Height;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Width = zalriViaFormIncoming.Width;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Location = new System.Drawing.Point(0,0);
            // Keeps the background box behind every other control on the form, so buttons and
            // labels draw over the picture.
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
            // Both checks are needed: if the flag is on but the string is empty, nothing is drawn,
            // neither icon nor text.
            if (mainMenuForm.bShowWarning && mainMenuForm.sWarningString != "")
            {
                ImageAttributes imAttr = new ImageAttributes();
                // Low and high keys are the same colour, so only pixels of exactly that colour in
                // the icon become transparent and the background shows through them.
                imAttr.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198));
                // The icon is drawn after the background, so it sits on top of it. It is scaled
                // from its full source size into a 20x20 rectangle passed through
                // AdjustToScreenSize.
                zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap(), 
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Rectangle(0, 0, 20, 20), SizeAndLocationClass.AdjustMentType.Regular), 
                    0, 0, CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap().Width, CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap().Height, 
                    GraphicsUnit.Pixel, imAttr);
                // The text starts at (20, 5) after screen adjustment, so it sits to the right of
                // the 20-wide icon.
                zalriViaFormIncoming.Graphics_ZalriViaForm.DrawString(mainMenuForm.sWarningString, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(20), SizeAndLocationClass.AdjustToScreenSize(5));

                
            }

            // Assigned after all drawing is finished, so the first paint that Refresh forces shows
            // the complete picture.
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Image = zalriViaFormIncoming.Bitmap_ZalriViaForm; //Till var det so easy
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Refresh();
            // Sent back again after the image is set, so the box still sits behind all other
            // controls before any handlers are attached.
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();

            // The debug keys are attached only when keyboard angle input is enabled and a
            // supervisor exists. RelaseEvents does not detach this handler.
            if (this.mainMenuForm.bDEBUG_UseKeyBoardForAngles == true && mainMenuForm.serialPortSupervisor != null)
            {
                zalriViaFormIncoming.KeyDown += new KeyEventHandler(zalriViaFormIncoming_KeyDown);
            }

            // Each call adds one more subscription. A form set up twice needs RelaseEvents twice
            // before both handlers are gone.
            zalriViaFormIncoming.GotFocus += new EventHandler(zalriViaFormIncoming_GotFocus);
            zalriViaFormIncoming.LostFocus += new EventHandler(zalriViaFormIncoming_LostFocus);
        }
        /// <summary>
        /// Hides the cursor on both focus gain and focus loss, so switching between forms never
        /// leaves it visible.
        /// </summary>
        void zalriViaFormIncoming_LostFocus(object sender, EventArgs e)
        {
            Cursor.Hide();
        }
        void zalriViaFormIncoming_GotFocus(object sender, EventArgs e)
        {
            Cursor.Hide();
        }
        #endregion Constructors and Destructors, etc

        #region Private Routines
        /// <summary>
        /// Debug keyboard input. Paired keys raise or lower one supervisor angle by 0.017453292
        /// (π/180) per press, for example E/D for BoomAngle and Q/A for PitchAngle. Auto-repeat
        /// while a key is held applies the step repeatedly.
        /// </summary>
        void zalriViaFormIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.E:
                    mainMenuForm.serialPortSupervisor.BoomAngle = mainMenuForm.serialPortSupervisor.BoomAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.D:
                    mainMenuForm.serialPortSupervisor.BoomAngle = mainMenuForm.serialPortSupervisor.BoomAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.O:
                    mainMenuForm.serialPortSupervisor.ArticBoomAngle = mainMenuForm.serialPortSupervisor.ArticBoomAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.L:
                    mainMenuForm.serialPortSupervisor.ArticBoomAngle = mainMenuForm.serialPortSupervisor.ArticBoomAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.R:
                    mainMenuForm.serialPortSupervisor.ArmAngle = mainMenuForm.serialPortSupervisor.ArmAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.F:
                    mainMenuForm.serialPortSupervisor.ArmAngle = mainMenuForm.serialPortSupervisor.ArmAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.T:
                    mainMenuForm.serialPortSupervisor.BucketAngle = mainMenuForm.serialPortSupervisor.BucketAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.G:
                    mainMenuForm.serialPortSupervisor.BucketAngle = mainMenuForm.serialPortSupervisor.BucketAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.Q:
                    mainMenuForm.serialPortSupervisor.PitchAngle = mainMenuForm.serialPortSupervisor.PitchAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.A:
                    mainMenuForm.serialPortSupervisor.PitchAngle = mainMenuForm.serialPortSupervisor.PitchAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.W:
                    mainMenuForm.serialPortSupervisor.RollAngle = mainMenuForm.serialPortSupervisor.RollAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.S:
                    mainMenuForm.serialPortSupervisor.RollAngle = mainMenuForm.serialPortSupervisor.RollAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.Y:
                    mainMenuForm.serialPortSupervisor.CompassAngle = mainMenuForm.serialPortSupervisor.CompassAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.H:
                    mainMenuForm.serialPortSupervisor.CompassAngle = mainMenuForm.serialPortSupervisor.CompassAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.U:
                    mainMenuForm.serialPortSupervisor.TiltAngle = mainMenuForm.serialPortSupervisor.TiltAngle + 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.J:
                    mainMenuForm.serialPortSupervisor.TiltAngle = mainMenuForm.serialPortSupervisor.TiltAngle - 0.017453292f;
                    break;
                case System.Windows.Forms.Keys.P:
                    // P cycles LaserBeam 1 → 256 → 257 → 10 → 1. Any other value, 10 included,
                    // goes back to 1.
                    if (mainMenuForm.serialPortSupervisor.LaserBeam == 1)
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 256;
                    }
                    else if (mainMenuForm.serialPortSupervisor.LaserBeam == 256)
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 257;
                    }
                    else if (mainMenuForm.serialPortSupervisor.LaserBeam == 257)
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 10;
                    }
                    else
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 1;
                    }
                    break;
                default:
                    break;
            }
            // Runs after every key, including keys the switch ignores, so any key press pushes the
            // current values as new sensor data.
            mainMenuForm.serialPortSupervisor.TriggNewSensorData();
        }

        /// <summary>
        /// Same full-screen setup, but the warning needs both MainMenuForm's flag and this call's
        /// bShowWarning. The warning string is not checked for empty, and no debug key handler is
        /// attached.
        /// </summary>
        internal void SetStandardWindowSettings(ZalriViaForm zalriViaFormIncoming, bool bShowWarning)
        {
            Cursor.Hide();

            zalriViaFormIncoming.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            zalriViaFormIncoming.AutoScroll = false;
            zalriViaFormIncoming.AutoScrollMargin = new Size(0,0);
            zalriViaFormIncoming.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            zalriViaFormIncoming.BackColor = Color.Black;
            zalriViaFormIncoming.ControlBox = false;
            zalriViaFormIncoming.Enabled = true;
            zalriViaFormIncoming.Font = FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
            zalriViaFormIncoming.ForeColor = Color.Black;
            zalriViaFormIncoming.FormBorderStyle = FormBorderStyle.None;
            zalriViaFormIncoming.KeyPreview = false;
            zalriViaFormIncoming.Location = new System.Drawing.Point(0, 0);
            zalriViaFormIncoming.MaximizeBox = false;
            zalriViaFormIncoming.MinimizeBox = false;
            zalriViaFormIncoming.Size = new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            zalriViaFormIncoming.TopMost = false;
            zalriViaFormIncoming.WindowState = System.Windows.Forms.FormWindowState.Normal;

            //Get the bitmap from file, paint it on the bitmap of the zalriViaForm
            //Get the bitmap we need
            zalriViaFormIncoming.Bitmap_ZalriViaForm = new Bitmap(zalriViaFormIncoming.Width, zalriViaFormIncoming.Height);
            zalriViaFormIncoming.Graphics_ZalriViaForm = Graphics.FromImage(zalriViaFormIncoming.Bitmap_ZalriViaForm);
            zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, zalriViaFormIncoming.Bitmap_ZalriViaForm.Width, zalriViaFormIncoming.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            
            //Get the picturebox, provide it with the image as well as some other that I do not know what it is for
            zalriViaFormIncoming.PictureBox_ZalriViaForm = new PictureBox();
            zalriViaFormIncoming.Controls.Add(zalriViaFormIncoming.PictureBox_ZalriViaForm);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Height = zalriViaFormIncoming.Height;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Width = zalriViaFormIncoming.Width;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Location = new System.Drawing.Point(0,0);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
            // When the caller passes false, the warning stays hidden even if it is enabled
            // globally.
            if (mainMenuForm.bShowWarning == true)
            {
                if (bShowWarning)
                {
                    ImageAttributes imAttr = new ImageAttributes();
                    imAttr.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198));
                    zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap(),
                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Rectangle(0, 0, 20, 20), SizeAndLocationClass.AdjustMentType.Regular),
                        0, 0, CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap().Width, CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap().Height,
                        GraphicsUnit.Pixel, imAttr);
                    zalriViaFormIncoming.Graphics_ZalriViaForm.DrawString(mainMenuForm.sWarningString, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(20), SizeAndLocationClass.AdjustToScreenSize(5));
                }
            }
            
            //Now show the form on the PictureBox
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Image = zalriViaFormIncoming.Bitmap_ZalriViaForm; //Till var det so easy
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Refresh();
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
            zalriViaFormIncoming.GotFocus += new EventHandler(zalriViaFormIncoming_GotFocus);
            zalriViaFormIncoming.LostFocus += new EventHandler(zalriViaFormIncoming_LostFocus);
        }

        /// <summary>
        /// Uses the rectangle's X and Y as the form location and its width and height as the form
        /// size. The background is stretched to that size, and no warning or key handler is added.
        /// </summary>
        internal void SetWindowSettingsTellThing(ZalriViaForm zalriViaFormIncoming, Rectangle SizeAndLocation)
        {
            Cursor.Hide();

            zalriViaFormIncoming.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            zalriViaFormIncoming.AutoScroll = false;
            zalriViaFormIncoming.AutoScrollMargin = new Size(0,0);
            zalriViaFormIncoming.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            zalriViaFormIncoming.BackColor = Color.Black;
            zalriViaFormIncoming.ControlBox = false;
            zalriViaFormIncoming.Enabled = true;
            zalriViaFormIncoming.Font = FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
            zalriViaFormIncoming.ForeColor = Color.Black;
            zalriViaFormIncoming.FormBorderStyle = FormBorderStyle.None;
            zalriViaFormIncoming.KeyPreview = false;
            zalriViaFormIncoming.Location = new System.Drawing.Point(SizeAndLocation.X, SizeAndLocation.Y);
            zalriViaFormIncoming.MaximizeBox = false;
            zalriViaFormIncoming.MinimizeBox = false;
            zalriViaFormIncoming.Size = new Size(SizeAndLocation.Width, SizeAndLocation.Height);
            zalriViaFormIncoming.TopMost = false;
            zalriViaFormIncoming.WindowState = System.Windows.Forms.FormWindowState.Normal;

            //Get the bitmap from file, paint it on the bitmap of the zalriViaForm
            //Get the bitmap we need
            zalriViaFormIncoming.Bitmap_ZalriViaForm = new Bitmap(zalriViaFormIncoming.Width, zalriViaFormIncoming.Height);
            zalriViaFormIncoming.Graphics_ZalriViaForm = Graphics.FromImage(zalriViaFormIncoming.Bitmap_ZalriViaForm);
            // The whole background is squeezed into this possibly smaller form, not cropped. For
            // example, a 1024x768 background in a 400x300 rectangle is scaled down to fit.
            zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, zalriViaFormIncoming.Bitmap_ZalriViaForm.Width, zalriViaFormIncoming.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            
            //Get the picturebox, provide it with the image as well as some other that I do not know what it is for
            zalriViaFormIncoming.PictureBox_ZalriViaForm = new PictureBox();
            zalriViaFormIncoming.Controls.Add(zalriViaFormIncoming.PictureBox_ZalriViaForm);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Height = zalriViaFormIncoming.Height;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Width = zalriViaFormIncoming.Width;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Location = new System.Drawing.Point(0,0);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
            
            //Now show the form on the PictureBox
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Image = zalriViaFormIncoming.Bitmap_ZalriViaForm; //Till var det so easy
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Refresh();
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
            zalriViaFormIncoming.GotFocus += new EventHandler(zalriViaFormIncoming_GotFocus);
            zalriViaFormIncoming.LostFocus += new EventHandler(zalriViaFormIncoming_LostFocus);
        }

        /// <summary>
        /// Delegates compare equal by target and method, so the new instances here remove handlers
        /// added by this same WindowSettingsMethods object. Each call removes one subscription per
        /// event.
        /// </summary>
        internal void RelaseEvents(ZalriViaForm zalriViaFormIncoming)
        {
            zalriViaFormIncoming.GotFocus -= new EventHandler(zalriViaFormIncoming_GotFocus);
            zalriViaFormIncoming.LostFocus -= new EventHandler(zalriViaFormIncoming_LostFocus);
        }
        #endregion Private Routines

    }

    /// <summary>
    /// Builds stand-alone background PictureBoxes for callers that fill in the image themselves.
    /// </summary>
    class PictureBoxSettingsMethods
    {
        #region Dependant
        /// <summary>
        /// Stored by the constructor but not read by the method shown here.
        /// </summary>
        MainMenuForm mainMenuForm;
        #endregion

        #region Constructors and Destructors, etc
        internal PictureBoxSettingsMethods(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }
        #endregion Constructors and Destructors, etc

        #region Private Routines
        /// <summary>
        /// This method creates a regular size PictureBox suitable for showing background pictures and sets the location and some standard settings
        /// </summary>
        /// <param name="zalriViaFormIncoming"></param>
        /// <returns>Returns the PictureBox that has been set up</returns>
        internal PictureBox StandardPictureBoxSettings(ZalriViaForm zalriViaFormIncoming)
        {
            // The box is added to the form first, so SendToBack below can order it among the
            // form's controls.
            PictureBox pb1 = new PictureBox();
            zalriViaFormIncoming.Controls.Add(pb1);
            // Matching the form's back colour keeps any area the image does not cover
            // indistinguishable from the form.
            pb1.BackColor = zalriViaFormIncoming.BackColor;
            pb1.Enabled = true;
            // Uses the form's screen Location as the box's position inside the form. For a form at
            // (0,0) the box starts at the top-left corner; for a form at (100,50) it is offset by
            // the same amount.
            pb1.Location = new System.Drawing.Point(zalriViaFormIncoming.Location.X, zalriViaFormIncoming.Location.Y);
            pb1.Size = zalriViaFormIncoming.Size;
            pb1.Visible = true; //1.6.38.30
            // Puts the box behind the form's other controls. The box is returned without an image,
            // which the caller must set.
            pb1.SendToBack();
            return pb1;
        }
        #endregion //Private Routines
    }
}
