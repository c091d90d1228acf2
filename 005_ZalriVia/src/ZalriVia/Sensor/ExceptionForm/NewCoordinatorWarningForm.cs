/*
 * Shows a full-screen choice when the serial-port supervisor reports a coordinator it has not used
 * before, and passes the user's decision back to it. The constructor stores the main menu form,
 * then builds the window: two buttons, three lines of text drawn once onto the form's bitmap, and
 * a 100 ms timer that keeps pulling the form to the front. Either button sends one value of the
 * supervisor's decision enum and then runs DisposeAndClose, which stops the timer, detaches the
 * handlers, frees the picture box and buttons, and closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses;
using CalriLio;

namespace ZalriVia.Sensor.ExceptionForm
{
    internal class NewCoordinatorWarningForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;

        ZalriVia.GraphicClasses.PictureBoxButton SearchButton;
        ZalriVia.GraphicClasses.PictureBoxButton UseNewButton;

        System.Windows.Forms.Timer windowsFormsTimer;

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects runs, because every setup
        /// step reads its gmc, graphicParameters and allTextStrings.
        /// </summary>
        internal NewCoordinatorWarningForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }




        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewCoordinatorWarningForm";
            this.Text = "NewCoordinatorWarningForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs the standard window settings, then the buttons, then the text, and finally starts
        /// the timer. On OutOfMemoryException it shows two message boxes (the second with the
        /// current managed heap size), frees the form's picture box, forces a full collection,
        /// waits for finalizers and runs the whole setup again.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();

                // A tick every 100 ms brings the form to the front and focuses it, about ten times
                // a second, for as long as the form is open.
                this.windowsFormsTimer = new System.Windows.Forms.Timer();
                this.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                this.windowsFormsTimer.Interval = 100;
                this.windowsFormsTimer.Enabled = true;

            }
            catch (OutOfMemoryException oEx)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                oEx.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// The timer is stopped first so that no further tick calls BringToFront or Focus while the
        /// controls are being disposed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            this.windowsFormsTimer.Enabled = false;

            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();

            if (this.UseNewButton != null) this.UseNewButton.Dispose();
            if (this.SearchButton != null) this.SearchButton.Dispose();

            #region An exact copy of the statements from [DisposeAndClose()]
            if (this.windowsFormsTimer != null)
            {
                // Removing a newly built delegate works because delegates compare equal when they
                // have the same target and method.
                this.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }

            if (this.UseNewButton != null) this.UseNewButton.Pressed -= new EventHandler(UseNewButton_Pressed);
            if (this.SearchButton != null) this.SearchButton.Pressed -= new EventHandler(SearchButton_Pressed);

            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.SearchButton != null) this.SearchButton.Dispose();
            if (this.UseNewButton != null) this.UseNewButton.Dispose();

            // UseFulDisposeMethods.CloseAndDispose is called last, after the handlers and
            // resources owned by this form have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
            #endregion
        }
        /// <summary>
        /// Pulling the form forward on every tick stops other windows from hiding the question
        /// until the user answers.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
        }
        /// <summary>
        /// Draws the heading in 20-point type at y = 40, the question at y = 80 and the note at y =
        /// 280, all in 16-point type except the heading and all in 96-dpi units that
        /// AdjustToScreenSize scales to the screen. The text is drawn once and is not redrawn by
        /// the timer.
        /// </summary>
        void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.NewCoordinatorWarning_Heading,
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40,
                              mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                              mainMenuForm.graphicParameters.EntireScreenLabelHeight)
                        )
                 );
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.NewCoordinatorWarning_AskWhatToDo,
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80,
                              mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                              mainMenuForm.graphicParameters.EntireScreenLabelHeight)
                        )
                 );
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.NewCoordinatorWarning_InfoNote,
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 280,
                              mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                              mainMenuForm.graphicParameters.EntireScreenLabelHeight)
                        )
                 );
        }
        /// <summary>
        /// Each button is reused if it is already among the form's controls (it is shown again and
        /// brought to the front); otherwise it is created and its Pressed handler is attached.
        /// </summary>
        void ButtonSettings()
        {
            if (Controls.Contains(this.UseNewButton) == true)
            {
                this.UseNewButton.Visible = true;
                this.UseNewButton.BringToFront();
            }
            else
            {
                // The button rectangle is 240 wide at (50, 155) in 96-dpi units, which places it
                // between the question at y = 80 and the note at y = 280.
                System.Drawing.Rectangle dataRect = new System.Drawing.Rectangle(50, 155, 240, mainMenuForm.graphicParameters.SelectButtonHeight);

                UseNewButton = new ZalriVia.GraphicClasses.PictureBoxButton(this.mainMenuForm,
                                                                  dataRect,
                                                                  mainMenuForm.graphicParameters.SelectButtonBackColor,
                                                                  mainMenuForm.graphicParameters.SelectButtonBackColorSelected,
                                                                  "Bruk ny",
                                                                  ZalriVia.GraphicClasses.FontClass.Font_Regular_22f,
                                                                  mainMenuForm.graphicParameters.SelectButtonForeColor);
                this.Controls.Add(UseNewButton);
                UseNewButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
                UseNewButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
                UseNewButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
                UseNewButton.Pressed += new EventHandler(UseNewButton_Pressed);
            }

            if (Controls.Contains(this.SearchButton) == true)
            {
                this.SearchButton.Visible = true;
                this.SearchButton.BringToFront();
            }
            else
            {
                // The search button comes from the shared button factory with the search type and
                // the find image, and this form is passed as its owner.
                SearchButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this,
                                        ButtonSettingsMethods.LargeButtonType.Search,
                                        PNGImageNamed.find_128x128());
                SearchButton.Pressed += new EventHandler(SearchButton_Pressed);
            }
        }
        void UseNewButton_Pressed(object sender, EventArgs e)
        {
            // GO_UseNew tells the supervisor to go on with the new coordinator; the form is closed
            // once the choice has been passed on.
            mainMenuForm.serialPortSupervisor.NewCoordinator_UserDecides(SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumNewCoordinator_UserDecidedTo.GO_UseNew);
            DisposeAndClose();
        }
        void SearchButton_Pressed(object sender, EventArgs e)
        {
            // Wait_CheckAgain asks the supervisor to wait and check again instead of switching
            // coordinators.
            mainMenuForm.serialPortSupervisor.NewCoordinator_UserDecides(SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumNewCoordinator_UserDecidedTo.Wait_CheckAgain);
            DisposeAndClose();
        }
    }
}
