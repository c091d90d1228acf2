/*
 * Shows a waiting screen while the serial port supervisor checks each installed and enabled
 * sensor, then lists every sensor with its result and offers buttons for what to do next. The
 * supervisor reports progress through events. NewSensorChecked fills the next free slot of the
 * checked and dead arrays. IdentifyNonRespondingSensorsComplete marks every slot ready and sets
 * the finished flag. A one-second timer redraws the whole screen from these shared arrays, so the
 * events only change state and never draw. Back, Demo, low battery, read timeout and kill requests
 * all end in DisposeAndClose, while Retry clears the state and restarts the check.
 */
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia;

namespace TorlaLin.Forms.Sensor
{
    /// <summary>
    /// Draws everything, including labels and the sensor list, into the inherited
    /// Graphics_ZalriViaForm and Bitmap_ZalriViaForm, then shows that bitmap in
    /// PictureBox_ZalriViaForm; only the four buttons are real controls.
    /// </summary>
    public class DiagnosingWhichSensorNotResponding : ZalriViaForm
    {
        /// <summary>
        /// When true, the low-battery handler writes a trace line to the console.
        /// </summary>
        private static bool bDEBUG;

        private ImageAttributes ColorToBeInvisible;

        private Bitmap StraightHourGlassBitmap;

        private Bitmap TiltedHourGlassBitmap;

        private PictureBoxButton DemoButton;

        private PictureBoxButton RetryButton;

        private PictureBoxButton DetailsButton;

        private Bitmap WarningBitmap;

        /// <summary>
        /// Flips on every DrawScreen call while diagnosing, so with the one-second timer the
        /// hourglass alternates between straight and tilted each second.
        /// </summary>
        private bool bHourGlassStraight = true;

        /// <summary>
        /// Set by the completion event and cleared by Retry; once true, DrawScreen drops the
        /// hourglass, stops the timer and shows the result buttons.
        /// </summary>
        private bool bFinishedDiagnosing;

        /// <summary>
        /// Unscaled origin of the sensor list; row i is drawn at fSensorListYPos + i *
        /// fDistanceBetweenColumns, so row 2 sits at 150 + 2 * 40 = 230.
        /// </summary>
        private float fSensorListXPos = 20f;

        private float fSensorListYPos = 150f;

        private float fDistanceBetweenColumns = 40f;

        /// <summary>
        /// X position of the second column, which holds the OK or no-contact text for each row.
        /// </summary>
        private float fSensorListOkOrNotXPos = 350f;

        private Graphics WarningBitmapGraphcis;

        private ImageAttributes WarningBitmapAttributes;

        private PictureBoxButton BackButton;

        private Rectangle DoneOfTaskRectangle = new Rectangle(30, 100, 400, 30);

        private float fDiagnoseLabelX = 30f;

        private float fDiagnoseLabelY = 60f;

        private Timer windowsFormsTimer;

        /// <summary>
        /// True for the whole of DrawScreen; the timer skips a tick while it is set, and the
        /// closing handlers spin on it before disposing the bitmaps and buttons a draw may be
        /// using.
        /// </summary>
        private bool bDrawing;

        private RectangleF SensorNotRespondingRectangle;

        /// <summary>
        /// Row i of the list pairs this entry with slot i of the result arrays, which are filled in
        /// arrival order, so a row matches its sensor only when the supervisor reports sensors in
        /// this same order.
        /// </summary>
        private enumTypeOfSensor[] enumTypeOfSensorArray;

        /// <summary>
        /// Eight slots; true when the supervisor reported the sensor in that arrival slot as not
        /// responding.
        /// </summary>
        private bool[] bSensorIsDeadArray;

        /// <summary>
        /// True once a result has arrived for the slot; cleared by Retry.
        /// </summary>
        private bool[] bSensorIsCheckedArray;

        private string sSensorInQuestion;

        /// <summary>
        /// Index of the slot currently being revealed; DrawScreen moves it forward at most one per
        /// frame.
        /// </summary>
        private int iSensorToShow;

        /// <summary>
        /// Rows whose results may be shown; DrawScreen sets one per frame and the completion event
        /// sets all eight at once.
        /// </summary>
        private bool[] bReadyToShow;

        private System.ComponentModel.IContainer components;

        public DiagnosingWhichSensorNotResponding(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Counts this form among those searching for sensors on the main menu.
            mainMenuForm.NumberSearchingForSensor++;
            SensorNotRespondingRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30f, 100f, 400f, 400f));
            mainMenuForm.bLogSensorDataPacketLoss = true;
            // mainMenuForm must be assigned before this call, since every step of the setup
            // reaches through it.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds buttons, images and arrays, draws the first frame, and only then subscribes to
        /// the supervisor events and starts the timer, so the arrays exist before any handler can
        /// index them. On OutOfMemoryException it disposes the buttons, forces a collection and
        /// runs the whole setup again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                StraightHourGlassBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.hourglass_Green_128x128();
                TiltedHourGlassBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.hourglass_Green_Rotated90degCW_128x128();
                ColorToBeInvisible = new ImageAttributes();
                // Pixels of exactly RGB (62, 113, 8) are drawn transparent, hiding the hourglass
                // background.
                ColorToBeInvisible.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));
                enumTypeOfSensorArray = mainMenuForm.serialPortSupervisor.GetInstalledAndEnabledSensors();
                // Always eight slots, however many sensors the supervisor returned.
                bSensorIsDeadArray = new bool[8];
                bSensorIsCheckedArray = new bool[8];
                bReadyToShow = new bool[8];
                for (int i = 0; i < bSensorIsCheckedArray.Length; i++)
                {
                    bSensorIsCheckedArray[i] = false;
                    bSensorIsDeadArray[i] = false;
                    bReadyToShow[i] = false;
                }
                // Copies the warning image into a new 128 by 128 bitmap through its own Graphics
                // object, which stays open until DisposeAndClose.
                WarningBitmap = new Bitmap(128, 128);
                WarningBitmapGraphcis = Graphics.FromImage(WarningBitmap);
                WarningBitmapGraphcis.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.warning_128x128_wBackGroundBitmap(), new Rectangle(0, 0, WarningBitmap.Width, WarningBitmap.Height), new Rectangle(0, 0, 128, 128), GraphicsUnit.Pixel);
                WarningBitmapAttributes = new ImageAttributes();
                // Pixels of exactly RGB (93, 137, 198) are drawn transparent, hiding the warning
                // icon's background.
                WarningBitmapAttributes.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198));
                LabelSettings();
                // Draws one frame right away so the screen does not wait a full second for the
                // first tick.
                DrawScreen();
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete += serialPortSupervisor_IdentifyNonRespondingSensorsComplete;
                mainMenuForm.serialPortSupervisor.NewSensorChecked += serialPortSupervisor_NewSensorChecked;
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException += serialPortSupervisor_SerialPortReadTimeOutException;
                mainMenuForm.serialPortSupervisor.LowBatteryWarning += serialPortSupervisor_LowBatteryWarning;
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm += serialPortSupervisor_KillDiagnosingForm;
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += windowsFormsTimer_Tick;
                // One redraw per second, which sets both the hourglass rate and the pace at which
                // rows are revealed.
                windowsFormsTimer.Interval = 1000;
                windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                if (RetryButton != null)
                {
                    RetryButton.Dispose();
                }
                if (DetailsButton != null)
                {
                    DetailsButton.Dispose();
                }
                if (DemoButton != null)
                {
                    DemoButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // Runs the setup again from the start after the collection.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Stops the supervisor's identification run, waits for any draw in progress to finish,
        /// then closes.
        /// </summary>
        private void serialPortSupervisor_LowBatteryWarning(EventArgs eventArgs)
        {
            if (bDEBUG)
            {
                Console.WriteLine("\n + + DiagnosingForm: _LowBatteryWarning");
            }
            if (mainMenuForm != null)
            {
                // Removes only this handler here; DisposeAndClose removes the other four
                // subscriptions.
                mainMenuForm.serialPortSupervisor.LowBatteryWarning -= serialPortSupervisor_LowBatteryWarning;
            }
            mainMenuForm.serialPortSupervisor.StopIdentifyNonRespondingSensors();
            // Spins until DrawScreen clears bDrawing so nothing is disposed in the middle of a
            // draw.
            do
            {
            }
            while (bDrawing);
            DisposeAndClose();
        }

        /// <summary>
        /// Disables the form and timer first so no new tick can start a draw, unsubscribes from the
        /// progress events, waits out a running draw and closes. Unlike the low-battery path, it
        /// does not call StopIdentifyNonRespondingSensors.
        /// </summary>
        private void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
            Enabled = false;
            windowsFormsTimer.Enabled = false;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -= serialPortSupervisor_IdentifyNonRespondingSensorsComplete;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -= serialPortSupervisor_NewSensorChecked;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= serialPortSupervisor_SerialPortReadTimeOutException;
            }
            do
            {
            }
            while (bDrawing);
            DisposeAndClose();
        }

        /// <summary>
        /// Results are stored by arrival order: the first report fills slot 0, the second slot 1,
        /// and so on. A report that arrives while all eight slots are checked finds no free slot
        /// and is dropped.
        /// </summary>
        private void serialPortSupervisor_NewSensorChecked(object sender, enumTypeOfSensor sensor, bool bSensorIsDead)
        {
            for (int i = 0; i < bSensorIsCheckedArray.Length; i++)
            {
                if (!bSensorIsCheckedArray[i])
                {
                    bSensorIsCheckedArray[i] = true;
                    bSensorIsDeadArray[i] = bSensorIsDead;
                    break;
                }
            }
        }

        /// <summary>
        /// Marks all eight rows ready so the next frame shows every result at once; that frame sees
        /// bFinishedDiagnosing, stops the timer and shows the result buttons.
        /// </summary>
        private void serialPortSupervisor_IdentifyNonRespondingSensorsComplete(object sender)
        {
            for (int i = 0; bReadyToShow.Length > i; i++)
            {
                bReadyToShow[i] = true;
            }
            bFinishedDiagnosing = true;
        }

        /// <summary>
        /// Removes its own subscription, waits for any draw in progress, then closes.
        /// </summary>
        private void serialPortSupervisor_KillDiagnosingForm(object sender)
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm -= serialPortSupervisor_KillDiagnosingForm;
            }
            do
            {
            }
            while (bDrawing);
            DisposeAndClose();
        }

        /// <summary>
        /// Unsubscribes from all five supervisor events, stops the timer, removes the button
        /// handlers and disposes the buttons, bitmaps and warning Graphics before handing the form
        /// to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -= serialPortSupervisor_IdentifyNonRespondingSensorsComplete;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -= serialPortSupervisor_NewSensorChecked;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= serialPortSupervisor_SerialPortReadTimeOutException;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.LowBatteryWarning -= serialPortSupervisor_LowBatteryWarning;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm -= serialPortSupervisor_KillDiagnosingForm;
            }
            // The timer is stopped before the bitmaps are disposed so a tick cannot redraw with
            // them.
            windowsFormsTimer.Enabled = false;
            if (DemoButton != null)
            {
                DemoButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (TiltedHourGlassBitmap != null)
            {
                TiltedHourGlassBitmap.Dispose();
            }
            if (StraightHourGlassBitmap != null)
            {
                StraightHourGlassBitmap.Dispose();
            }
            if (RetryButton != null)
            {
                RetryButton.Dispose();
            }
            if (WarningBitmap != null)
            {
                WarningBitmap.Dispose();
            }
            if (WarningBitmapGraphcis != null)
            {
                WarningBitmapGraphcis.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -= serialPortSupervisor_IdentifyNonRespondingSensorsComplete;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -= serialPortSupervisor_NewSensorChecked;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= serialPortSupervisor_SerialPortReadTimeOutException;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.LowBatteryWarning -= serialPortSupervisor_LowBatteryWarning;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm -= serialPortSupervisor_KillDiagnosingForm;
            }
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (DemoButton != null)
            {
                DemoButton.Pressed -= DemoButton_Pressed;
            }
            if (RetryButton != null)
            {
                RetryButton.Pressed -= RetryButton_Pressed;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }
            if (StraightHourGlassBitmap != null)
            {
                StraightHourGlassBitmap.Dispose();
            }
            if (TiltedHourGlassBitmap != null)
            {
                TiltedHourGlassBitmap.Dispose();
            }
            if (DemoButton != null)
            {
                DemoButton.Dispose();
            }
            if (RetryButton != null)
            {
                RetryButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (WarningBitmap != null)
            {
                WarningBitmap.Dispose();
            }
            if (WarningBitmapGraphcis != null)
            {
                WarningBitmapGraphcis.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            // Runs last, after the form's own resources are released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Skips a redraw while the previous one is still running.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if (!bDrawing)
            {
                DrawScreen();
            }
        }

        /// <summary>
        /// Rebuilds the whole frame on each call and advances the step-by-step reveal of results,
        /// so the shared arrays and flags are read here and nowhere else for display.
        /// </summary>
        private void DrawScreen()
        {
            bDrawing = true;
            Graphics_ZalriViaForm.Clear(Color.Red);
            // Each frame starts from a fresh copy of the main menu's background scaled to this
            // form's bitmap, so nothing from the previous frame remains.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            if (!bFinishedDiagnosing)
            {
                if (bHourGlassStraight)
                {
                    // Drawn at unscaled (280, 180), with position and width adjusted to the
                    // screen, and the colour key hiding the hourglass background.
                    Graphics_ZalriViaForm.DrawImage(StraightHourGlassBitmap, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth), 0, 0, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height, GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = false;
                }
                else
                {
                    Graphics_ZalriViaForm.DrawImage(TiltedHourGlassBitmap, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth), 0, 0, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height, GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = true;
                }
            }
            // Redraws the machine mode text because the background copy has just covered it.
            LabelSettings();
            // Marks the current slot ready, then moves on only when that slot has a result and is
            // not the last one. Example: index 0 with slot 0 checked makes row 0 ready and the
            // index 1; the next frame makes row 1 ready, and the index stays at 1 until slot 1 is
            // checked. The index stops at 7.
            if (iSensorToShow < bReadyToShow.Length)
            {
                bReadyToShow[iSensorToShow] = true;
            }
            if (bSensorIsCheckedArray[iSensorToShow] && bSensorIsCheckedArray.Length != iSensorToShow + 1)
            {
                iSensorToShow++;
            }
            // Maps each sensor type to its display name; a type outside this list reuses whatever
            // name the field already holds.
            for (int i = 0; i < enumTypeOfSensorArray.Length; i++)
            {
                if (enumTypeOfSensorArray[i] == enumTypeOfSensor.BoomSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_Boom;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.ArmSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_Arm;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.ArmLaserSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_ArmLaser;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.BucketSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_Bucket;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.PitchRollCompassSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.PitchRollSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_PitchRoll;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.ArticBoomSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_ArticBoom;
                }
                else if (enumTypeOfSensorArray[i] == enumTypeOfSensor.TiltBucketSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_TiltBucket;
                }
                // Once finished, the timer is stopped so this is the last timed frame. The inner
                // loop walks all eight dead flags: each live slot sets the Back-only state and the
                // first dead slot switches to Demo and Retry and stops, so dead flags [false,
                // true, ...] end with Demo and Retry shown.
                if (bFinishedDiagnosing)
                {
                    windowsFormsTimer.Enabled = false;
                    for (int j = 0; j < bSensorIsDeadArray.Length; j++)
                    {
                        bReadyToShow[i] = true;
                        if (bSensorIsDeadArray[j])
                        {
                            BackButton.Visible = false;
                            BackButton.Enabled = false;
                            DemoButton.Visible = true;
                            DemoButton.Enabled = true;
                            RetryButton.Visible = true;
                            RetryButton.Enabled = true;
                            break;
                        }
                        BackButton.Visible = true;
                        BackButton.Enabled = true;
                        DemoButton.Visible = false;
                        DemoButton.Enabled = false;
                        RetryButton.Visible = false;
                        RetryButton.Enabled = false;
                    }
                    DetailsButton.Enabled = true;
                    DetailsButton.Visible = true;
                    // Draws the completion heading at the diagnose label position.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_DiagnosingComplete, FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fDiagnoseLabelX, fDiagnoseLabelY);
                }
                else
                {
                    // While diagnosing, all four buttons are hidden and disabled.
                    BackButton.Visible = false;
                    BackButton.Enabled = false;
                    DemoButton.Visible = false;
                    DemoButton.Enabled = false;
                    RetryButton.Visible = false;
                    RetryButton.Enabled = false;
                    DetailsButton.Enabled = false;
                    DetailsButton.Visible = false;
                }
                if (!bFinishedDiagnosing)
                {
                    // While diagnosing, a 30 by 30 warning icon sits 10 pixels left of the label
                    // position with the no-connection heading 20 pixels right of it.
                    Graphics_ZalriViaForm.DrawImage(WarningBitmap, new Rectangle((int)fDiagnoseLabelX - 10, (int)fDiagnoseLabelY, 30, 30), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, WarningBitmapAttributes);
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SensorWithoutConnection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fDiagnoseLabelX + 20f, fDiagnoseLabelY);
                }
                // The first row that has no result or is not yet revealed shows the diagnosing
                // text with its name, and the break hides every row after it, so the list grows
                // one row at a time.
                if (!bSensorIsCheckedArray[i] || !bReadyToShow[i])
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_Diagnosing + " " + sSensorInQuestion, FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fSensorListXPos, fSensorListYPos + i * fDistanceBetweenColumns);
                    break;
                }
                // A revealed row shows the sensor name, then no contact or OK in the second column
                // depending on its dead flag.
                Graphics_ZalriViaForm.DrawString(sSensorInQuestion, FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fSensorListXPos, fSensorListYPos + i * fDistanceBetweenColumns);
                if (bSensorIsDeadArray[i])
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_NoContactSensor, FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fSensorListOkOrNotXPos, fSensorListYPos + i * fDistanceBetweenColumns);
                }
                else
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_OK, FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fSensorListOkOrNotXPos, fSensorListYPos + i * fDistanceBetweenColumns);
                }
            }
            // Publishes the finished bitmap, repaints and brings the form forward, and only then
            // clears bDrawing.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
            BringToFront();
            Focus();
            bDrawing = false;
        }

        /// <summary>
        /// Draws the current machine mode text at the form's location plus the main menu's label
        /// offsets; it is drawn into the bitmap, so it must be repeated after each background copy.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        /// <summary>
        /// Creates the four buttons through the main menu's button methods and hooks their Pressed
        /// events; DrawScreen then sets the visibility of all four on every frame.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            DemoButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            DemoButton.Pressed += DemoButton_Pressed;
            RetryButton = mainMenuForm.gmc.buttonMet.GetRetryButton(mainMenuForm, this);
            RetryButton.Visible = false;
            RetryButton.Pressed += RetryButton_Pressed;
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
        }

        /// <summary>
        /// Disables the form and timer, drops the progress events, waits out a running draw, sets
        /// the main menu's warning to the no-contact text, starts the supervisor's automatic
        /// reconnect, then closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            windowsFormsTimer.Enabled = false;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -= serialPortSupervisor_IdentifyNonRespondingSensorsComplete;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -= serialPortSupervisor_NewSensorChecked;
            }
            do
            {
            }
            while (bDrawing);
            mainMenuForm.bShowWarning = true;
            mainMenuForm.sWarningString = mainMenuForm.allTextStrings.Sensor_NoContactSensor;
            mainMenuForm.serialPortSupervisor.SensorConnectionLostRunAutoReconnect();
            DisposeAndClose();
        }

        /// <summary>
        /// Sets bDisconnectSensors before starting the automatic reconnect, sets the reconnect
        /// warning text and closes without waiting on bDrawing.
        /// </summary>
        private void DemoButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.bDisconnectSensors = true;
            mainMenuForm.serialPortSupervisor.SensorConnectionLostRunAutoReconnect();
            mainMenuForm.bShowWarning = true;
            mainMenuForm.sWarningString = mainMenuForm.allTextStrings.Sensor_TryingToReconectSensors;
            DisposeAndClose();
        }

        /// <summary>
        /// Disables all buttons so a second press cannot arrive during the restart, resets the
        /// reveal state and restarts identification; the next frame hides the buttons again.
        /// </summary>
        private void RetryButton_Pressed(object sender, EventArgs e)
        {
            RetryButton.Enabled = false;
            BackButton.Enabled = false;
            DemoButton.Enabled = false;
            DetailsButton.Enabled = false;
            // Dead flags are kept; each new report overwrites its slot as results arrive.
            for (int i = 0; i < bSensorIsCheckedArray.Length; i++)
            {
                bSensorIsCheckedArray[i] = false;
                bReadyToShow[i] = false;
            }
            // Reveal starts again from the first row, and the cleared finished flag brings the
            // hourglass back.
            iSensorToShow = 0;
            bFinishedDiagnosing = false;
            mainMenuForm.serialPortSupervisor.StartIdentifyNonRespondingSensors();
            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Disables this form and opens the details window, passing the main menu and this form.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            TellReasonsWhySensorsNotConnected tellReasonsWhySensorsNotConnected = new TellReasonsWhySensorsNotConnected(mainMenuForm, this);
            tellReasonsWhySensorsNotConnected.Visible = true;
            tellReasonsWhySensorsNotConnected.Activate();
        }

        /// <summary>
        /// Releases the designer components before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 638 by 455 client area with DPI scaling based on 96 dpi.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            Name = "DiagnosingWhichSensorNotResponding";
            Text = "DiagnosingWhichSensorNotResponding";
            ResumeLayout(performLayout: false);
        }
    }
}
