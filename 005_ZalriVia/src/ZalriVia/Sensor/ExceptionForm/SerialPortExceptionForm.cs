/*
 * Shows a full-screen message after a lost serial connection and offers DemoButton and
 * RetryButton. Both choices stop the timer, set flags on mainMenuForm, call
 * OpenSerialPortAndStartReading on its serialPortSupervisor, send the main menu form to the back
 * and close this form. Demo also switches sensors off and queues the no-coordinator warning; Retry
 * clears bExceptionFormCalledOnce instead. A Windows Forms timer started during setup brings this
 * form to the front and focuses it every five seconds until a button is pressed. The constructor
 * sets bTimeOutException to true before setup, which selects the coordinator texts in
 * LabelSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.Sensor.ExceptionForm;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.ChangeDisplayWindows;

namespace ZalriVia.Sensor.ExceptionForm
{
    /// <summary>
    /// Derives from ZalriVia.GraphicClasses.ZalriViaForm, whose AddControlsAndCreateObjects and
    /// DisposeAndClose are overridden here as internal.
    /// </summary>
    internal class SerialPortExceptionForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;

        #region Buttons
        ZalriVia.GraphicClasses.PictureBoxButton DemoButton;
        ZalriVia.GraphicClasses.PictureBoxButton RetryButton;

        #endregion

        #region Timers
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can call BringToFront
        /// and Focus directly.
        /// </summary>
        System.Windows.Forms.Timer windowsFormsTimer;
        #endregion

        #region Other

        /// <summary>
        /// Chooses which heading and text pair LabelSettings draws. It has to be set before
        /// AddControlsAndCreateObjects because the labels are drawn only there.
        /// </summary>
        bool bTimeOutException;
        
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: the flag and mainMenuForm are set before setup reads them.
        /// </summary>
        internal SerialPortExceptionForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            bTimeOutException = true;

            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion
      
        #region Button Handlers

        /// <summary>
        /// Stops the timer first so no later tick brings this closing form forward. It then marks
        /// sensors as disconnected, requests a warning with the no-coordinator text and still
        /// restarts serial reading before closing.
        /// </summary>
        private void DemoButton_Pressed(object sender, EventArgs e)
        {
            windowsFormsTimer.Enabled = false;
            this.Enabled = false;

            mainMenuForm.bDisconnectSensors = true;
            mainMenuForm.bShowWarning = true;

            mainMenuForm.sWarningString = mainMenuForm.allTextStrings.Sensor_NoCoordinatorConnection;
            mainMenuForm.serialPortSupervisor.OpenSerialPortAndStartReading();

            mainMenuForm.SendToBack();
            DisposeAndClose();
        }

        /// <summary>
        /// Clears bDisconnectSensors and bExceptionFormCalledOnce, leaves bShowWarning and
        /// sWarningString untouched, restarts serial reading and closes this form.
        /// </summary>
        private void RetryButton_Pressed(object sender, EventArgs e)
        {
            windowsFormsTimer.Enabled = false;
            this.Enabled = false;

            mainMenuForm.bDisconnectSensors = false;
            mainMenuForm.bExceptionFormCalledOnce = false;
            mainMenuForm.serialPortSupervisor.OpenSerialPortAndStartReading();

            mainMenuForm.SendToBack();
            DisposeAndClose();
        }
        #endregion

        #region CreateUnitsPieces
        //##########################  Create UnitsPieces  ###################################################################################################
        internal override void AddControlsAndCreateObjects()
        {
            // SetStandardWindowSettings gets false as its second argument. The timer is created
            // after buttons and labels, so it starts only once the form is fully drawn.
            try
            {

                #region Form

                // Set all settings for the form that this class inherits from. This user control has a special OutOfMemoryException handler!
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this, false);

                #endregion

                ButtonSettings();
                LabelSettings();

                #region Windows Forms Timer
                // This windows form timer is here so that the Sensor Exception Form can be activated everytime the coordinators and tether is reconnected, even if the
                // application is active. In this way there are lots of oppertunities to continue, when the tether is reconnected.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                // The handler is removed in DisposeAndClose.
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                // Interval is in milliseconds, so 5000 means one tick about every five seconds;
                // setting Enabled to true starts it.
                windowsFormsTimer.Interval = 5000;
                windowsFormsTimer.Enabled = true;
                #endregion

            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                #region Dispose Classes That I'm In Control Of Here

                // The buttons may not exist yet if the exception came before ButtonSettings
                // finished, hence the null checks on them. The picture box is disposed without a
                // check.
                PictureBox_ZalriViaForm.Dispose();
                if (RetryButton != null)
                {
                    RetryButton.Dispose();
                }
                if (DemoButton != null)
                {
                    DemoButton.Dispose();
                }
                #endregion

                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // The retry runs the whole setup again, including creating a new timer and
                // subscribing to it.
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region Windows Forms Timer Tick
        /// <summary>
        /// Has no counter or exit condition; it keeps raising the form until the timer is disabled
        /// or Tick is detached.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
        }
        #endregion

        #region Dispose and Close

        /// <summary>
        /// Disposes the picture box and buttons, detaches Tick and both Pressed handlers, and then
        /// calls UseFulDisposeMethods.CloseAndDispose. Both button handlers disable the timer
        /// before calling this.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //##########################  Dispose and Close  ###################################################################################################
            #region Dispose classes that I'm in control of here

            if (PictureBox_ZalriViaForm != null)            { PictureBox_ZalriViaForm.Dispose(); }
            
            if (DemoButton != null) { DemoButton.Dispose(); }
            if (RetryButton != null) { RetryButton.Dispose(); }
            
            #endregion

            #region Events that need to be detached
            
            // Detaching Tick stops the handler from reaching this form once it is closed.
            if (windowsFormsTimer != null)              {   windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick); }

            if (DemoButton != null)                     {   DemoButton.Pressed -= new EventHandler(DemoButton_Pressed); }
            if (RetryButton != null)                     {   RetryButton.Pressed -= new EventHandler(RetryButton_Pressed); }
            #endregion

            #region Dispose main class components
            if (PictureBox_ZalriViaForm != null)            { PictureBox_ZalriViaForm.Dispose(); }
           
            if (DemoButton != null) { DemoButton.Dispose(); }
            if (RetryButton != null) { RetryButton.Dispose(); }
            #endregion

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion


        #region Method Settings That Just Repeats Itself !

        /// <summary>
        /// Both branches draw a 20pt heading at a y of 10 and 16pt body texts at 80 and 275, before
        /// scaling. The third text, the demo explanation, is the same in both branches.
        /// </summary>
        private void LabelSettings()
        {
            if (bTimeOutException == true)
            {
                #region Tell what to do text
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.SensorException_CoordinatorConnectionLostHeading,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 10, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.SensorException_CoordinatorConnectionLostText,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.SensorException_DemoExplanationText,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 275, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                #endregion
            }
            else
            {
                #region Tell what to do text
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.SensorException_SensorConnectionLostHeading,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 10, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.SensorException_SensorConnectionLostText,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.SensorException_DemoExplanationText,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 275, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                #endregion
            }
        }

        /// <summary>
        /// Handles all settings for this special form, both for SVGL and SVGA/VGA screens
        /// </summary>
        private void ButtonSettings()
        {
            #region Buttons
            #region Demo
            // DemoButton is built with the regular back-button factory, but pressing it runs the
            // demo path in DemoButton_Pressed.
            DemoButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            DemoButton.Pressed += new EventHandler(DemoButton_Pressed);
            #endregion

            #region Retry
            RetryButton = mainMenuForm.gmc.buttonMet.GetRetryButton(mainMenuForm, this);
            RetryButton.Pressed += new EventHandler(RetryButton_Pressed);
            #endregion
            #endregion
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes components only when disposing is true, then calls the base implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //##########################  Dispose  ###################################################################################################
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Applies a 96 dpi DPI-scaling baseline and a 638 by 455 client size between SuspendLayout
        /// and ResumeLayout(false).
        /// </summary>
        private void InitializeComponent()
        {
            #region Suspend Layout
            this.SuspendLayout();
            #endregion

            #region Scale and Color
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            #endregion

            #region Texts

            this.Name = "SerialPortExceptionForm";
            this.Text = "SerialPortExceptionForm";
            #endregion

            #region Resume Layout
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
        #endregion
    }
}
