/*
 * Runs the digging view together with the Belrobex messaging object held by the renderer. The
 * sensor handler clears mainMenuForm.bNewSensorData_ActionsFinished before its work and sets it
 * afterwards. This lets the handlers that leave the form wait until a running update ends. A menu
 * button opens and closes a set of buttons for measuring, display settings and returning to the
 * main menu; whether the menu is open is read back from a button's visibility. Every way out
 * detaches the sensor handler, waits on that flag or a timer limit, shows the next window and
 * calls DisposeAndClose. DisposeAndClose also puts the shared display colour back to Regular.
 */
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia;

namespace TorlaLin.Forms.MinoNix
{
    /// <summary>
    /// Digging view. On every sensor update it calls SendBelrobexMessage and then shows the current
    /// screen bitmap.
    /// </summary>
    public class Belrobex_DiggingForm : ZalriViaForm
    {
        public bool bNanBecauseOfBucketValuesCalled;

        private MenuPictureBoxButton MenuButton;

        private PictureBoxButton MainMenuButton;

        private PictureBoxButton DiggingDisplaySettingsButton;

        private MenuPictureBoxButton MeasureButton;

        private Bitmap MenuOpenPicture;

        private Bitmap MenuClosePicture;
        
        private DrawImageClass drawImageClass;

        /// <summary>
        /// True while the measure tool is active. MeasureButton_Pressed flips it and switches the
        /// renderer mode to match.
        /// </summary>
        private bool bMeasureMode;

        private System.ComponentModel.IContainer components;
        private static byte[] DataByteArray = new byte[256];
        /// <summary>
        /// It starts true. DisposeAndClose waits on it before disposing the renderer.
        /// </summary>
        private bool bFinishedDrawing = true;

    public Belrobex_DiggingForm(MainMenuForm mainMenuFormIncoming)
    {
        mainMenuForm = mainMenuFormIncoming;
        // The colour is read from the current excavator's settings before any button exists,
        // because MenuButton_CloseButtons picks the menu image from it.
        mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
        InitializeComponent();
        AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Order matters. The buttons must exist before MenuButton_CloseButtons sets their visibility.
    /// The sensor handler is attached last, so an update never arrives before drawImageClass and
    /// belrobexClass are ready.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
        try
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The renderer is sized to the full screen resolution and uses the bucket as its
            // reference mode. It must exist before the Belrobex hooks below, which are reached
            // through it.
            drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
             
            LabelSettings();
            ButtonSettings();
            MenuButton_CloseButtons();
            this.drawImageClass.ReturnScreenBitmap();
            // Belrobex events are hooked before the sensor handler is attached, because that
            // handler calls SendBelrobexMessage on this same object.
            drawImageClass.updateExcavator.belrobexClass.HookOnToEvents();
            mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
        }
        catch (OutOfMemoryException ex)
        {
            // Disposes whatever was created so far, forces a full collection and finalization,
            // then runs the whole setup again from the start. The retry recreates the renderer and
            // every button.
            MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
            MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
            if (MenuButton != null)MenuButton.Dispose();
            if (MainMenuButton != null)MainMenuButton.Dispose();
            if (DiggingDisplaySettingsButton != null)DiggingDisplaySettingsButton.Dispose();
            if (MeasureButton != null) MeasureButton.Dispose();
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();
            if (drawImageClass != null) drawImageClass.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            ex.ToString();
            AddControlsAndCreateObjects();
        }
    }

        public override void DisposeAndClose()
        {
            // Restores the shared colour that the constructor changed, so later windows read
            // Regular.
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            // Waits until bFinishedDrawing is true before the renderer and bitmaps below are
            // disposed.
            do
            {

            } while (!(bFinishedDrawing));
            if (MenuButton != null)
                MenuButton.Dispose();
            if (MainMenuButton != null)
                MainMenuButton.Dispose();
            if (DiggingDisplaySettingsButton != null)
                DiggingDisplaySettingsButton.Dispose();
            if (MeasureButton != null)
                MeasureButton.Dispose();
            if (MenuOpenPicture != null)
                MenuOpenPicture.Dispose();
            if (MenuClosePicture != null)
                MenuClosePicture.Dispose();
            if (drawImageClass != null)
                drawImageClass.Dispose();

            // Detaching here as well stops updates even when DisposeAndClose is reached without
            // one of the button handlers.
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
            if (MenuButton != null)
                MenuButton.Pressed -= MenuButton_Pressed;
            if (MeasureButton != null)
                MeasureButton.Pressed -= MeasureButton_Pressed;
            if (MainMenuButton != null)
                MainMenuButton.Pressed -= MainMenuButton_Pressed;
            if (DiggingDisplaySettingsButton != null)
                DiggingDisplaySettingsButton.Pressed -= DiggingDisplaySettingsButton_Pressed;
            if (MenuButton != null)
                MenuButton.Dispose();
            if (MainMenuButton != null)
                MainMenuButton.Dispose();
            if (DiggingDisplaySettingsButton != null)
                DiggingDisplaySettingsButton.Dispose();
            if (MeasureButton != null)
                MeasureButton.Dispose();
            if (MenuOpenPicture != null)
                MenuOpenPicture.Dispose();
            if (MenuClosePicture != null)
                MenuClosePicture.Dispose();
            if (drawImageClass != null)
                drawImageClass.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The flag is cleared before the work and set after it, so the leaving handlers can
            // poll it. If SendBelrobexMessage throws, the flag stays false and those handlers wait
            // until their timer passes 10.0.
            this.mainMenuForm.bNewSensorData_ActionsFinished = false;
            drawImageClass.updateExcavator.belrobexClass.SendBelrobexMessage();
            // Shows drawImageClass.ScreenBitmap as it stands after the message is sent. This
            // handler does not call ReturnScreenBitmap.
            PictureBox_ZalriViaForm.Image = (Image)drawImageClass.ScreenBitmap;
            PictureBox_ZalriViaForm.Refresh();
            this.mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        private void LabelSettings()
        {
        }

        private void ButtonSettings()
        {
            MenuOpenPicture = ZalriVia.Presentation.Components.ImageFileRetriever.MenuOpenArrow();
            MenuClosePicture = ZalriVia.Presentation.Components.ImageFileRetriever.MenuCloseArrow();
            MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
            MenuButton.Pressed += MenuButton_Pressed;

            MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, 
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), 
                ZalriVia.Presentation.Components.ImageFileRetriever.MeasuringTape(), 
                mainMenuForm.allTextStrings.Digging_Measure);
            MeasureButton.Pressed += MeasureButton_Pressed;

            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += MainMenuButton_Pressed;

            DiggingDisplaySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
                ZalriVia.Presentation.Components.ImageFileRetriever.preferences(), mainMenuForm.allTextStrings.Navigation_Settings);
            DiggingDisplaySettingsButton.Pressed += DiggingDisplaySettingsButton_Pressed;
        }

        /// <summary>
        /// Open or closed is read from DiggingDisplaySettingsButton.Visible. With
        /// bBelrobexTestingOnly set, OpenButtons keeps that button hidden, so each press takes the
        /// open branch again.
        /// </summary>
        private void MenuButton_Pressed(object sender, EventArgs e)
        {
            if (DiggingDisplaySettingsButton.Visible == false)
            {
                MenuButton_OpenButtons();
            }
            else
            {
                MenuButton_CloseButtons();
            }
        }

        private void DiggingDisplaySettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            // Detached before the next window opens, so no new update starts.
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;

            new PreferenceForm(mainMenuForm) { Visible = true }.Activate();
            HighPerformanceTimer timer = new HighPerformanceTimer();
            // Gives a running update until TimeElapsed passes 10.0 to set the flag, and then
            // closes this form either way.
            while (this.mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if(timer.TimeElapsed() > 10.0d)
                {
                    break;
                }
            }
            DisposeAndClose();
        }

        private void MeasureButton_Pressed(object sender, EventArgs e)
        {
            // Leaving measure mode reopens the full menu and restores normal digging. Entering it
            // closes the menu, which leaves only MenuButton shown, then shows MeasureButton again
            // so the mode can be left.
            if (bMeasureMode == true)
            {
                MenuButton_OpenButtons();

                drawImageClass.SetModeToNormalDigging();
                bMeasureMode = false;
            }
            else
            {
                MenuButton_CloseButtons();
                MeasureButton.Visible = true;

                drawImageClass.SetModeToMeasure();
                bMeasureMode = true;
            }
        }

        /// <summary>
        /// Follows the same leave sequence as the settings handler, but opens the verification
        /// window instead.
        /// </summary>
        private void VerifyButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;

            new TorlaLin.Forms.Verification.MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();
            HighPerformanceTimer timer = new HighPerformanceTimer();
            while (this.mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timer.TimeElapsed() > 10.0d)
                {
                    break;
                }
            }
            DisposeAndClose();
        }

        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so no further press is handled during the wait below.
            this.Enabled = false;
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
            HighPerformanceTimer timer = new HighPerformanceTimer();
            while (this.mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timer.TimeElapsed() > 10.0d)
                {
                    break;
                }
            }

            // The main menu is shown, activated and enabled before this form is disposed.
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            DisposeAndClose();
        }

        private void RESETButton_Pressed(object sender, EventArgs e)
        {
            // Asks the serial port supervisor to reset the sensors and the coordinator. The form's
            // own state is not changed.
            mainMenuForm.serialPortSupervisor.ResetSensorsAndCoordinator();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void MenuButton_CloseButtons()
        {
            // Only Regular swaps the arrow image. Dark, Day and any other value keep whatever
            // image the button already has.
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuOpenPicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Day:
                    break;
                default:
                    break;
            }

            MainMenuButton.Visible = false;

            MenuButton.Visible = true;
            // ButtonPressed false marks the menu as closed; MenuButton_OpenButtons sets it true.
            MenuButton.ButtonPressed = false;

            MeasureButton.Visible = false;

            DiggingDisplaySettingsButton.Visible = false;
        }

        /// <summary>
        /// Open state shows every button. With bBelrobexTestingOnly set, only MenuButton and
        /// MainMenuButton stay visible.
        /// </summary>
        private void MenuButton_OpenButtons()
        {
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    // Regular shows the close arrow while the menu is open; the other colours
                    // leave the image unchanged.
                    MenuButton.Image = MenuClosePicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Day:
                    break;
                default:
                    break;
            }

            MainMenuButton.Visible = true;

            MenuButton.Visible = true;
            MenuButton.ButtonPressed = true;

            MeasureButton.Visible = true;

            DiggingDisplaySettingsButton.Visible = true;
            if(mainMenuForm.bBelrobexTestingOnly)
            {
                MeasureButton.Visible = false;
                DiggingDisplaySettingsButton.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The buttons, bitmaps and renderer are
            // released in DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "DiggingForm";
            this.Text = "DiggingForm";
            this.ResumeLayout(false);
        }
    }
}
