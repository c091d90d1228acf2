/*
 * Prepares the application's forms for drawing. Each setup method fixes the window properties,
 * builds a bitmap the size of the form and stretches the shared background bitmap onto it. It then
 * shows that bitmap through a PictureBox added to the form and sent behind the other controls. The
 * first full-screen setup also draws a warning banner, hooks debug keys that nudge sensor angles,
 * and opens joystick devices; the second draws the banner only when asked; the third places the
 * form at a given rectangle with no banner. Bitmap_ZalriViaForm and Graphics_ZalriViaForm stay set
 * on the form afterwards.
 */
using System;
using System.Drawing;
using ZalriVia.Geodesy;
using System.Windows.Forms;
using ZalriVia.Presentation.Components;
using System.Drawing.Imaging;
using ZalriVia.Business.Entities;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
	/// <summary>
	/// Prepares ZalriVia forms for display: sizing, a background bitmap shown through a back-most
	/// PictureBox, an optional warning banner, and, in one overload, debug keys and joystick
	/// devices.
	/// </summary>
	public class WindowSettingsMethods
	{
        #region Private Members
        /// <summary>
        /// Supplies the screen resolution, background bitmap, warning state, colours, excavator
        /// data and the serial port supervisor that the debug keys change; every method
        /// dereferences it.
        /// </summary>
        private MainMenuForm mainMenuForm = null;
        #endregion

        #region Default Constructor
        public WindowSettingsMethods(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Full-screen setup. The PictureBox is created after the background is painted, but its
        /// Image is set only after the optional banner is drawn, so its first display already holds
        /// the finished picture.
        /// </summary>
        public void SetStandardWindowSettings(Forms.ZalriViaForm zalriViaFormIncoming)
        {
			// None keeps WinForms from rescaling the form's controls for font or DPI.
			zalriViaFormIncoming.AutoScaleMode = AutoScaleMode.None;
			zalriViaFormIncoming.AutoScroll = false;
			zalriViaFormIncoming.AutoScrollMargin= new Size(0, 0);
            // Keeps focus on a control whose validation fails.
            zalriViaFormIncoming.AutoValidate = AutoValidate.EnablePreventFocusChange;
			zalriViaFormIncoming.BackColor = Color.Black;
			zalriViaFormIncoming.Enabled = true;
            zalriViaFormIncoming.Font = FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
			zalriViaFormIncoming.ForeColor = Color.Black;
			zalriViaFormIncoming.KeyPreview = false;
			// Manual start position makes the Location of (0, 0) take effect, so the form starts
			// at the top-left corner of the screen.
			zalriViaFormIncoming.StartPosition = FormStartPosition.Manual;
			zalriViaFormIncoming.Location = new Point(0, 0);
			zalriViaFormIncoming.MaximizeBox = false;
			zalriViaFormIncoming.MinimizeBox = false;
			zalriViaFormIncoming.ControlBox = false;
			zalriViaFormIncoming.FormBorderStyle = FormBorderStyle.None ;
			// The bitmap below is sized from the form's Width and Height, read right after these
			// assignments.
			zalriViaFormIncoming.Size = new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
			zalriViaFormIncoming.TopMost = false;
			zalriViaFormIncoming.WindowState = FormWindowState.Maximized; 
			// A new bitmap and graphics object are made on every call and replace any set on the
			// form earlier.
			zalriViaFormIncoming.Bitmap_ZalriViaForm = new Bitmap(zalriViaFormIncoming.Width, zalriViaFormIncoming.Height); 
			zalriViaFormIncoming.Graphics_ZalriViaForm = Graphics.FromImage(zalriViaFormIncoming.Bitmap_ZalriViaForm);
            // Stretches the whole background onto the whole form bitmap; for example, a 1024x768
            // background on an 800x600 form is scaled by 0.78125 on both axes.
            zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, 
                                                                new  Rectangle(0, 0, zalriViaFormIncoming.Bitmap_ZalriViaForm.Width, zalriViaFormIncoming.Bitmap_ZalriViaForm.Height), 
                                                                new Rectangle (0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), 
                                                                GraphicsUnit.Pixel);
			zalriViaFormIncoming.PictureBox_ZalriViaForm = new PictureBox(); 
			// Added to the form's controls and then sent to the back, so every other control on
			// the form draws above it.
			zalriViaFormIncoming.Controls.Add(zalriViaFormIncoming.PictureBox_ZalriViaForm);
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Height = zalriViaFormIncoming.Height;
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Width = zalriViaFormIncoming.Width;
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Location = new Point(0, 0);
			zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();

            // The banner needs both the form's warning flag and a warning text other than the
            // empty string.
            if (mainMenuForm.bShowWarning == true && mainMenuForm.sWarningString != "")
            {
                ImageAttributes imageAttr = new ImageAttributes();
                imageAttr.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198)); // Selects what color is interpreted as transparency
                // The warning icon is drawn from its full source size into a 20x20 rectangle
                // scaled by AdjustToScreenSize; pixels of the key colour are left out.
                zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(ImageFileRetriever.warning_128x128_wBackGroundBitmap(), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, 20, 20),
                                  SizeAndLocationClass.AdjustMentType.Regular), 0, 0,
                                  ImageFileRetriever.warning_128x128_wBackGroundBitmap().Width, ImageFileRetriever.warning_128x128_wBackGroundBitmap().Height, GraphicsUnit.Pixel, imageAttr);
                // The text starts at the screen-adjusted point (20, 5), just right of the 20-unit
                // icon.
                zalriViaFormIncoming.Graphics_ZalriViaForm.DrawString(mainMenuForm.sWarningString, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(20), 
                                             SizeAndLocationClass.AdjustToScreenSize(5));
            }

			// Assigned after all drawing; Refresh repaints at once, and the second SendToBack
			// keeps the picture behind controls added meanwhile.
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Image = zalriViaFormIncoming.Bitmap_ZalriViaForm;
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Refresh();
			zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();

            // Hooked only when the debug flag is set and a supervisor exists, because the handler
            // writes into that supervisor. With KeyPreview false, keys reach this handler only
            // when the form itself has focus. Each call adds another subscription.
            if (mainMenuForm.bDEBUG_UseKeyBoardForAngles  && mainMenuForm.serialPortSupervisor != null)
            {
                zalriViaFormIncoming.KeyDown += new KeyEventHandler(zalriViaFormIncoming_KeyDown);
            }

            // Any failure while listing or opening devices is swallowed, so the form may be left
            // with no joystick field set, or with one or both.
            try
            {
                Microsoft.DirectX.DirectInput.DeviceList gameControllerList = Microsoft.DirectX.DirectInput.Manager.GetDevices(Microsoft.DirectX.DirectInput.DeviceClass.GameControl,
                                                                              Microsoft.DirectX.DirectInput.EnumDevicesFlags.AttachedOnly);
                // Reads the ArticBoom flag of the current excavator into the form; if reading
                // fails, the form keeps its previous value and joystick setup goes on.
                try { zalriViaFormIncoming.bArticBoomOnExcavator = mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm); }
                catch { }
                if (gameControllerList.Count > 0)
                {
                    if (gameControllerList.Count > 0)
                    {
                        bool bHavegetSecondJoyStick = false;
                        // The device whose GUID string equals sLeftJoystick becomes
                        // joystickDevice1. The first device that does not match becomes
                        // joystickDevice2 and sets bHavegetSecondJoyStick, after which each later
                        // device is opened as joystickDevice1. For devices A then L, A is device 2
                        // and L is device 1; for L then A, L is device 1 and A is device 2.
                        for (int i = 0; i < gameControllerList.Count; i++)
                        {
                            gameControllerList.MoveNext();
                            Microsoft.DirectX.DirectInput.DeviceInstance deviceInstance = (Microsoft.DirectX.DirectInput.DeviceInstance)gameControllerList.Current;
                            // Guid.ToString gives the lower-case hyphenated form and the
                            // comparison is ordinal, so sLeftJoystick must be stored in that same
                            // form.
                            if (deviceInstance.InstanceGuid.ToString() == mainMenuForm.sLeftJoystick | bHavegetSecondJoyStick == true)
                            {
                                // create the device
                                zalriViaFormIncoming.joystickDevice1 = new Microsoft.DirectX.DirectInput.Device(deviceInstance.InstanceGuid);
                                zalriViaFormIncoming.joystickDevice1.SetDataFormat(Microsoft.DirectX.DirectInput.DeviceDataFormat.Joystick);
                                // The form is the cooperative window; Background mode keeps access
                                // to the device while the form is not in front.
                                zalriViaFormIncoming.joystickDevice1.SetCooperativeLevel(zalriViaFormIncoming, Microsoft.DirectX.DirectInput.CooperativeLevelFlags.Exclusive | Microsoft.DirectX.DirectInput.CooperativeLevelFlags.Background);
                                // If Acquire throws, control jumps to the outer catch and the
                                // remaining devices are not opened.
                                zalriViaFormIncoming.joystickDevice1.Acquire();
                            }
                            else
                            {
                                bHavegetSecondJoyStick = true;
                                // The second device is opened with the same data format and
                                // cooperative mode as the first.
                                zalriViaFormIncoming.joystickDevice2 = new Microsoft.DirectX.DirectInput.Device(deviceInstance.InstanceGuid);
                                zalriViaFormIncoming.joystickDevice2.SetDataFormat(Microsoft.DirectX.DirectInput.DeviceDataFormat.Joystick);
                                zalriViaFormIncoming.joystickDevice2.SetCooperativeLevel(zalriViaFormIncoming, Microsoft.DirectX.DirectInput.CooperativeLevelFlags.Exclusive | Microsoft.DirectX.DirectInput.CooperativeLevelFlags.Background);
                                zalriViaFormIncoming.joystickDevice2.Acquire();
                            }
                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Cursor.Hide lowers the Win32 cursor display count, so repeated hides need as many
        /// Cursor.Show calls before the cursor reappears.
        /// </summary>
        private void zalriViaFormIncoming_LostFocus(object sender, System.EventArgs e)
        {
            Cursor.Hide();
        }

        /// <summary>
        /// Hides the cursor again when the form regains focus.
        /// </summary>
        private void zalriViaFormIncoming_GotFocus(object sender, System.EventArgs e)
        {
            Cursor.Hide();
        }

        /// <summary>
        /// Each key pair raises or lowers one supervisor angle by one degree, converted to radians
        /// as PI/180, about 0.01745. For example, E then D returns BoomAngle to its start, up to
        /// float rounding.
        /// </summary>
        private void zalriViaFormIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.E:
                    mainMenuForm.serialPortSupervisor.BoomAngle=mainMenuForm.serialPortSupervisor.BoomAngle+ 1 * (float)(Math.PI / 180);
                    break;
                case Keys.D:
                    mainMenuForm.serialPortSupervisor.BoomAngle = mainMenuForm.serialPortSupervisor.BoomAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.O:
                    mainMenuForm.serialPortSupervisor.ArticBoomAngle = mainMenuForm.serialPortSupervisor.ArticBoomAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.L:
                    mainMenuForm.serialPortSupervisor.ArticBoomAngle = mainMenuForm.serialPortSupervisor.ArticBoomAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.R:
                    mainMenuForm.serialPortSupervisor.ArmAngle = mainMenuForm.serialPortSupervisor.ArmAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.F:
                    mainMenuForm.serialPortSupervisor.ArmAngle = mainMenuForm.serialPortSupervisor.ArmAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.T:
                    mainMenuForm.serialPortSupervisor.BucketAngle = mainMenuForm.serialPortSupervisor.BucketAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.G:
                    mainMenuForm.serialPortSupervisor.BucketAngle = mainMenuForm.serialPortSupervisor.BucketAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.Q:
                    mainMenuForm.serialPortSupervisor.PitchAngle = mainMenuForm.serialPortSupervisor.PitchAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.A:
                    mainMenuForm.serialPortSupervisor.PitchAngle = mainMenuForm.serialPortSupervisor.PitchAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.W:
                    mainMenuForm.serialPortSupervisor.RollAngle = mainMenuForm.serialPortSupervisor.RollAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.S:
                    mainMenuForm.serialPortSupervisor.RollAngle = mainMenuForm.serialPortSupervisor.RollAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.Y:
                    mainMenuForm.serialPortSupervisor.CompassAngle = mainMenuForm.serialPortSupervisor.CompassAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.H:
                    mainMenuForm.serialPortSupervisor.CompassAngle = mainMenuForm.serialPortSupervisor.CompassAngle - 1 * (float)(Math.PI / 180);
                    break;
                case Keys.U:
                    mainMenuForm.serialPortSupervisor.TiltAngle = mainMenuForm.serialPortSupervisor.TiltAngle + 1 * (float)(Math.PI / 180);
                    break;
                case Keys.J:
                    mainMenuForm.serialPortSupervisor.TiltAngle = mainMenuForm.serialPortSupervisor.TiltAngle - 1 * (float)(Math.PI / 180);
                    break;
                // P cycles LaserBeam through 1, 256, 257 and 10 in that order, comparing exact
                // float values. Any other value, 10 included, becomes 1.
                case Keys.P:
                    if (mainMenuForm.serialPortSupervisor.LaserBeam == 1.0f)
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 256.0f;
                    }
                    else if (mainMenuForm.serialPortSupervisor.LaserBeam == 256.0f)
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 257.0f;
                    }
                    else if (mainMenuForm.serialPortSupervisor.LaserBeam == 257.0f)
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 10.0f;
                    }
                    else
                    {
                        mainMenuForm.serialPortSupervisor.LaserBeam = 1.0f;
                    }
                    break;


            }
        }

        /// <summary>
        /// Full-screen setup without debug keys or joysticks. The banner is drawn only when both
        /// the form's flag and bShowWarning are true, and the warning text is drawn without the
        /// empty-text check of the first overload.
        /// </summary>
        public void SetStandardWindowSettings(Forms.ZalriViaForm zalriViaFormIncoming, bool bShowWarning)
        {
            zalriViaFormIncoming.AutoScaleMode = AutoScaleMode.None;
            zalriViaFormIncoming.AutoScroll = false;
            zalriViaFormIncoming.AutoScrollMargin = new Size(0, 0);
            zalriViaFormIncoming.AutoValidate = AutoValidate.EnablePreventFocusChange;
            zalriViaFormIncoming.BackColor = Color.Black;
            zalriViaFormIncoming.ControlBox = false;
            zalriViaFormIncoming.Enabled = true;
            zalriViaFormIncoming.Font = FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            zalriViaFormIncoming.ForeColor = Color.Black;
            zalriViaFormIncoming.FormBorderStyle = FormBorderStyle.None;
            zalriViaFormIncoming.KeyPreview = false;
            zalriViaFormIncoming.StartPosition = FormStartPosition.Manual;
            zalriViaFormIncoming.Location = new Point(0, 0);
            zalriViaFormIncoming.MaximizeBox = false;
            zalriViaFormIncoming.MinimizeBox = false;
            zalriViaFormIncoming.Size = new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            zalriViaFormIncoming.TopMost = false;
            zalriViaFormIncoming.WindowState = FormWindowState.Maximized;
            zalriViaFormIncoming.Bitmap_ZalriViaForm = new Bitmap(zalriViaFormIncoming.Width, zalriViaFormIncoming.Height);
            zalriViaFormIncoming.Graphics_ZalriViaForm = Graphics.FromImage(zalriViaFormIncoming.Bitmap_ZalriViaForm);
            zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                                new Rectangle(0, 0, zalriViaFormIncoming.Bitmap_ZalriViaForm.Width, zalriViaFormIncoming.Bitmap_ZalriViaForm.Height),
                                                                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                                GraphicsUnit.Pixel);
            zalriViaFormIncoming.PictureBox_ZalriViaForm = new PictureBox();
            zalriViaFormIncoming.Controls.Add(zalriViaFormIncoming.PictureBox_ZalriViaForm);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Height = zalriViaFormIncoming.Height;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Width = zalriViaFormIncoming.Width;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Location = new Point(0, 0);
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();

            // The non-short-circuit & evaluates both flags, and both must be true.
            if (mainMenuForm.bShowWarning == true & bShowWarning==true)
            {
                ImageAttributes imageAttr = new ImageAttributes();
                imageAttr.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198)); // Selects what color is interpreted as transparency
                zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(ImageFileRetriever.warning_128x128_wBackGroundBitmap(), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, 20, 20),
                                  SizeAndLocationClass.AdjustMentType.Regular), 0, 0,
                                  ImageFileRetriever.warning_128x128_wBackGroundBitmap().Width, ImageFileRetriever.warning_128x128_wBackGroundBitmap().Height, GraphicsUnit.Pixel, imageAttr);
                zalriViaFormIncoming.Graphics_ZalriViaForm.DrawString(mainMenuForm.sWarningString, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       SizeAndLocationClass.AdjustToScreenSize(20), SizeAndLocationClass.AdjustToScreenSize(5));
            }

            // Same ending as the first overload: show the finished bitmap, repaint it, and keep it
            // behind the other controls.
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Image = zalriViaFormIncoming.Bitmap_ZalriViaForm;
            zalriViaFormIncoming.PictureBox_ZalriViaForm.Refresh();
            zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
        }
        #endregion

        /// <summary>
        /// This one will be used when we need to show a message in the size and location as a message box.
        /// </summary>


       public void SetWindowSettingsTellThing(Forms.ZalriViaForm zalriViaFormIncoming, System.Drawing.Rectangle SizeAndLocation)
		{
			// Boxed setup: places and sizes the form by the given rectangle and paints the
			// stretched background, with no banner, keys or joysticks.
			zalriViaFormIncoming.AutoScaleMode = AutoScaleMode.None;
			zalriViaFormIncoming.AutoScroll = false;
			zalriViaFormIncoming.AutoScrollMargin= new Size(0, 0);
            zalriViaFormIncoming.AutoValidate = AutoValidate.EnablePreventFocusChange;
			zalriViaFormIncoming.BackColor = Color.Black;
			zalriViaFormIncoming.ControlBox = false;
			zalriViaFormIncoming.Enabled = true;
            zalriViaFormIncoming.Font = FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
			zalriViaFormIncoming.ForeColor = Color.Black;
			zalriViaFormIncoming.FormBorderStyle = FormBorderStyle.None ;
			zalriViaFormIncoming.KeyPreview = false;
			zalriViaFormIncoming.StartPosition = FormStartPosition.Manual;
			zalriViaFormIncoming.Location = new Point(SizeAndLocation.X, SizeAndLocation.Y);
			zalriViaFormIncoming.MaximizeBox = false;
			zalriViaFormIncoming.MinimizeBox = false;
			zalriViaFormIncoming.Size = new Size(SizeAndLocation.Width, SizeAndLocation.Height);
			zalriViaFormIncoming.TopMost = false;
			// Normal state keeps the rectangle's size and position instead of filling the screen.
			zalriViaFormIncoming.WindowState = FormWindowState.Normal ;
			zalriViaFormIncoming.Bitmap_ZalriViaForm = new Bitmap(zalriViaFormIncoming.Width, zalriViaFormIncoming.Height); 
			zalriViaFormIncoming.Graphics_ZalriViaForm = Graphics.FromImage(zalriViaFormIncoming.Bitmap_ZalriViaForm);
            // The whole background is squeezed into the rectangle; a 1024x768 background in a
            // 400x200 box is scaled by about 0.39 across and 0.26 down, so it stretches unevenly
            // when the aspect ratios differ.
            zalriViaFormIncoming.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                                new Rectangle(0, 0, zalriViaFormIncoming.Bitmap_ZalriViaForm.Width, zalriViaFormIncoming.Bitmap_ZalriViaForm.Height),
                                                                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                                GraphicsUnit.Pixel);
			zalriViaFormIncoming.PictureBox_ZalriViaForm = new PictureBox(); 
			zalriViaFormIncoming.Controls.Add(zalriViaFormIncoming.PictureBox_ZalriViaForm);
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Height = zalriViaFormIncoming.Height;
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Width = zalriViaFormIncoming.Width;
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Location = new Point(0, 0);
			zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();

			zalriViaFormIncoming.PictureBox_ZalriViaForm.Image = zalriViaFormIncoming.Bitmap_ZalriViaForm;
			zalriViaFormIncoming.PictureBox_ZalriViaForm.Refresh();
			zalriViaFormIncoming.PictureBox_ZalriViaForm.SendToBack();
		}

        /// <summary>
        /// Detaches the cursor-hiding focus handlers. Removal matches by method and target, so the
        /// new delegate instances created here still match; removing a handler that is not attached
        /// leaves the event unchanged.
        /// </summary>
        public void RelaseEvents(Forms.ZalriViaForm zalriViaFormIncoming)
        {
            zalriViaFormIncoming.GotFocus -= new System.EventHandler(zalriViaFormIncoming_GotFocus);
            zalriViaFormIncoming.LostFocus -= new System.EventHandler(zalriViaFormIncoming_LostFocus);
        }

	}
}
