/*
 * Shows a prompt over the main menu asking what to do about a new coordinator. It draws three text
 * blocks straight onto the form's graphics and adds a "Bruk ny" button and a search button. It
 * also starts a 100 ms timer that keeps bringing the window to the front and focusing it. Either
 * button passes the user's choice to the main menu's serialPortSupervisor and then tears the form
 * down through DisposeAndClose. mainMenuForm must be assigned before AddControlsAndCreateObjects
 * runs, because every setup step reads settings, strings and helpers through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Sensor
{
    public class NewCoordinatorWarningForm : ZalriViaForm
    {
        /// <summary>
        /// Created lazily by ButtonSettings; a repeat call only shows them again and brings them to
        /// the front.
        /// </summary>
        private Controls.PictureBoxButton SearchButton;
        private Controls.PictureBoxButton UseNewButton;

        /// <summary>
        /// Ticks every 100 ms while enabled; DisposeAndClose turns it off.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;

        /// <summary>
        /// Disposed in Dispose(bool) only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public NewCoordinatorWarningForm(MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            // Must happen before AddControlsAndCreateObjects, which dereferences mainMenuForm on
            // its first line.
            this.mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Window settings are applied first, then the buttons and the drawn text are set
                // up on top of them.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.ButtonSettings();

                this.LabelSettings();

                // Tick is attached before Enabled is set, so the first tick already has its
                // handler.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new System.EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 100;
                windowsFormsTimer.Enabled = true;
            }
            catch (System.OutOfMemoryException outOfMemoryE)
            {
                // Try to recover here by releasing resources.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // Passing false reports memory without forcing a collection first, so this figure
                // is the pre-collection usage.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Disposing the form's picture box frees its resources before GC.Collect and the
                // finalizer wait run.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string exstr = outOfMemoryE.ToString();
                // Retries the whole setup by calling itself; ButtonSettings then reuses any button
                // already in Controls instead of making a duplicate.
                AddControlsAndCreateObjects();
            }
        }

        public override void DisposeAndClose()
        {
            // Stopping the timer first keeps a tick from calling BringToFront on a form that is
            // being torn down.
            windowsFormsTimer.Enabled = false;

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (UseNewButton != null)
            {
                UseNewButton.Dispose();
            }
            if (SearchButton != null)
            {
                SearchButton.Dispose();
            }

            if (windowsFormsTimer != null)
            {
                // Removing a newly created delegate still detaches the original handler, because
                // delegates compare equal by target and method.
                windowsFormsTimer.Tick -= new System.EventHandler(windowsFormsTimer_Tick);
            }
            if (UseNewButton != null)
            {
                UseNewButton.Pressed -= new System.EventHandler(UseNewButton_Pressed);
            }
            if (SearchButton != null)
            {
                SearchButton.Pressed -= new System.EventHandler(SearchButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SearchButton != null)
            {
                SearchButton.Dispose();
            }
            if (UseNewButton != null)
            {
                UseNewButton.Dispose();
            }

            // Closing and final disposal of the form itself are handed to the shared helper after
            // the child controls are dealt with.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // Run on every tick, so the prompt keeps returning to the top and taking focus until
            // the user chooses.
            this.BringToFront();
            this.Focus();
        }

        /// <summary>
        /// Draws three texts at the same side offset and the same width and height, at design y
        /// positions 40, 80 and 280. Each rectangle and font is scaled by AdjustToScreenSize. The
        /// heading uses the 20-point font and the other two use the 16-point font.
        /// </summary>
        private void LabelSettings()
        {
            // Anropa DrawString istället för label, problem med flicker vid label-uppdatering
            this.Graphics_ZalriViaForm.DrawString
                (mainMenuForm.allTextStrings.NewCoordinatorWarning_Heading, 
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), 
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    40,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            // Anropa DrawString istället för label, problem med flicker vid label-uppdatering
            this.Graphics_ZalriViaForm.DrawString
                (mainMenuForm.allTextStrings.NewCoordinatorWarning_AskWhatToDo,
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), 
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    80,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            // Anropa DrawString istället för label, problem med flicker vid label-uppdatering
            this.Graphics_ZalriViaForm.DrawString
                (mainMenuForm.allTextStrings.NewCoordinatorWarning_InfoNote,
                 ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                     280,
                     mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                     mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

        }

        private void ButtonSettings()
        {           
            // This check lets AddControlsAndCreateObjects run again without creating and
            // subscribing a second button.
            if (this.Controls.Contains(UseNewButton))
            {
                UseNewButton.Visible = true;
                UseNewButton.BringToFront();
            }
            else
            {
                // Fixed design rectangle at x 50, y 155, 240 wide, with the height taken from
                // SelectButtonHeight; the caption "Bruk ny" is passed below.
                Rectangle UseNewButtonRectangle = new Rectangle(50, 155, 240, this.mainMenuForm.graphicParameters.SelectButtonHeight);

                UseNewButton = new Controls.PictureBoxButton(mainMenuForm, UseNewButtonRectangle, 
                    this.mainMenuForm.graphicParameters.SelectButtonBackColor, 
                    this.mainMenuForm.graphicParameters.SelectButtonBackColorSelected, 
                    "Bruk ny", 
                    TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f, 
                    this.mainMenuForm.graphicParameters.SelectButtonForeColor);

                // The button is added to Controls before anchor, enabled and visible are set from
                // graphicParameters.
                this.Controls.Add(UseNewButton);

                UseNewButton.Anchor = this.mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
                UseNewButton.Enabled = this.mainMenuForm.graphicParameters.SelectButtonEnabled;
                UseNewButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;

                UseNewButton.Pressed += new System.EventHandler(UseNewButton_Pressed);
            }

            if (this.Controls.Contains(SearchButton))
            {
                SearchButton.Visible = true;
                SearchButton.BringToFront();
            }
            else
            {
                // The helper gets this form, the Search large-button type and a 128x128 find
                // image. Unlike UseNewButton, no Controls.Add or property setup happens here.
                SearchButton = this.mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.LargeButtonType.Search, ZalriVia.Presentation.Components.ImageFileRetriever.find_128x128());

                SearchButton.Pressed += new System.EventHandler(SearchButton_Pressed);

            }
        }

        private void UseNewButton_Pressed(object sender, EventArgs e)
        {
            // Tells the supervisor to use the new coordinator, then closes the prompt.
            this.mainMenuForm.serialPortSupervisor.NewCoordinator_UserDecides(TorlaLin.Sensor.enumNewCoordinator_UserDecidedTo.GO_UseNew);

            DisposeAndClose();
        }

        private void SearchButton_Pressed(object sender, EventArgs e)
        {
            // Tells the supervisor to wait and check again instead of switching, then closes the
            // prompt.
            this.mainMenuForm.serialPortSupervisor.NewCoordinator_UserDecides(TorlaLin.Sensor.enumNewCoordinator_UserDecidedTo.Wait_CheckAgain);

            DisposeAndClose();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is freed here. The buttons, picture box and timer
            // handler are released in DisposeAndClose.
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
            // NewCoordinatorWarningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewCoordinatorWarningForm";
            this.Text = "NewCoordinatorWarningForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
