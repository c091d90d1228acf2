namespace TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails
{
    using System;
    using System.Windows.Forms;

    using ZalriVia;
    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.Forms.MainMenu;

    /// <summary>
    /// Form to display a detail of the MachineWizard
    /// </summary>
    public partial class AskIfArticBoom_DetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Number to display
        /// </summary>
        private int iNumberToDisplay;

        /// <summary>
        /// Total number of displayable pictures
        /// </summary>
        private int iPicturesToDisplayTotal;

        /// <summary>
        /// Up button picture box
        /// </summary>
        private PictureBoxButton UpButton;

        /// <summary>
        /// Down button picture box
        /// </summary>
        private PictureBoxButton DownButton;

        /// <summary>
        /// Back button picture box
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// Bitmap to display in the center
        /// </summary>
        private System.Drawing.Bitmap MessageBitmap;

        /// <summary>
        /// The form that called this form
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;

        /// <summary>
        /// String to display at first label, on the top.
        /// Used to tell the user what to do
        /// </summary>
        private string sMessage;

        /// <summary>
        /// Font of the text
        /// </summary>
        private System.Drawing.Font TextFont;

        /// <summary>
        /// Brush of the font.
        /// </summary>
        private System.Drawing.Brush TextBrush;

        /// <summary>
        /// Constant mainmenu background
        /// </summary>
        private System.Drawing.Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Holds the tracking string
        /// </summary>
        private string sTracking;

        /// <summary>
        /// Initializes a new instance of the AskIfArticBoom_DetailsForm class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">mainmenuform object</param>
        /// <param name="zalriViaFormIncoming">Form that called this form</param>
        /// <param name="sTrackingIncoming">Tracking string</param>
        public AskIfArticBoom_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            // mainMenuForm must be assigned before SetStandardWindowSettings and
            // AddControlsAndCreateObjects run, because both reach through it.
            this.InitializeComponent();

            // Give reference to mainmenuform to daugther forms
            this.mainMenuForm = mainMenuFormIncoming;

            // Tracking string
            this.sTracking = sTrackingIncoming;

            // Form that called this form
            this.CallingZalriViaForm = zalriViaFormIncoming;

            // Set standard settings
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Add controls
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Method to set fonts, pens and brushes used in this form
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            // Set font
            this.TextFont = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);

            // Set brush
            this.TextBrush = new System.Drawing.SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Method to add controls to the form and create necessary objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // There are two pages: index 0 shows the articulated boom and index 1 the standard
                // boom. The up and down handlers keep the index between 0 and this total minus 1.
                // DrawText needs a switch case for every index in that range, or that page keeps
                // the previous picture and message.
                this.iPicturesToDisplayTotal = 2;

                // Set initial picture
                this.MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                // Neither value is shown as set here. iNumberToDisplay starts at 0, so the first
                // DrawText call replaces both with the case 0 picture and message.
                this.sMessage = string.Empty;

                // Set fonts, pens, brushes
                this.SetFontsPensAndBrushes();

                // Create buttons
                this.ButtonSettings();

                // Create labels
                this.LabelSettings();

                // Here is form where we will draw text, pictures etc
                this.ConstantBackGroundToDrawOn = (System.Drawing.Bitmap)this.Bitmap_ZalriViaForm.Clone();
                // This must come after SetFontsPensAndBrushes and after the background clone,
                // since DrawText draws the background first and then writes with TextFont and
                // TextBrush.
                this.DrawText();
            }
            catch (OutOfMemoryException error)
            {
                // The retry reruns this whole method from the top, so fonts, buttons and the
                // background copy are all created again. Both message boxes block until dismissed,
                // and only then does the collection start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();

                error.ToString();

                // Try again
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Method to set the buttons of the form
        /// </summary>
        private void ButtonSettings()
        {
            // Create back button
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            // Create up button
            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += new System.EventHandler(this.UpButton_Pressed);
            // The button is raised to the top of the z-order so other controls of the form do not
            // cover it.
            this.UpButton.BringToFront();

            // Create down button
            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += new System.EventHandler(this.DownButton_Pressed);
            this.DownButton.BringToFront();
        }

        /// <summary>
        /// Method to dispose object and close form
        /// </summary>
        public override void DisposeAndClose()
        {
            // Every step is null-checked because a field stays null when
            // AddControlsAndCreateObjects stopped before creating it.
            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }

            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }

            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }

            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }

            // A new delegate can detach the handler because delegates compare equal when their
            // target and method match.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.UpButton != null)
            {
                this.UpButton.Pressed -= new System.EventHandler(this.UpButton_Pressed);
            }

            if (this.DownButton != null)
            {
                this.DownButton.Pressed -= new System.EventHandler(this.DownButton_Pressed);
            }

            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }

            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }

            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }

            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Method to perform when back button was pressed
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Eventargs object</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Input goes back to the calling form before this one is torn down.
            // CallingZalriViaForm must not be null, as it is dereferenced unchecked.
            this.Enabled = false;
            this.CallingZalriViaForm.Enabled = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Method to perform when Up button was pressed
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Eventargs object</param>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Change number to display
            if (this.iNumberToDisplay > 0)
            {
                // Stepping up from the first page wraps to the last. With two pages, 1 goes to 0
                // and 0 goes to 1. The counter shows the index plus one, so index 1 reads 2/2.
                this.iNumberToDisplay--;
            }
            else
            {
                this.iNumberToDisplay = this.iPicturesToDisplayTotal - 1;
            }

            this.DrawText();
        }

        /// <summary>
        /// Method to perform when down button was pressed
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Eventargs object</param>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Change number to display
            if (this.iNumberToDisplay >= this.iPicturesToDisplayTotal - 1)
            {
                // Using >= also sends an index already past the last page back to 0 instead of
                // counting further.
                this.iNumberToDisplay = 0;
            }
            else
            {
                this.iNumberToDisplay++;
            }

            this.DrawText();
        }

        /// <summary>
        /// Method to set the labels of this form
        /// </summary>
        private void LabelSettings()
        {
            // This form has no labels
        }

        /// <summary>
        /// Method to draw the text on the form
        /// </summary>
        private void DrawText()
        {
            // The whole surface is cleared and the background redrawn on every page change, so the
            // previous page's text and picture do not remain underneath.
            this.Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }

            // Switching mechanism to display the pictures and text for the proceeding procedure
            switch (this.iNumberToDisplay)
            {
                // Case numbers are zero-based page indexes and must cover 0 to
                // iPicturesToDisplayTotal minus 1.
                case 0:
                    this.MessageBitmap = ImageFileRetriever.Excavator_ArticBoom_540x400();
                    this.sMessage = this.mainMenuForm.allTextStrings.MachineWizard_ArticulatedBoom;
                    break;
                case 1:
                    this.MessageBitmap = ImageFileRetriever.Excavator_NoArm_540x400();
                    this.sMessage = this.mainMenuForm.allTextStrings.MachineWizard_StandardBoom;
                    break;
            }

            // Draw text at first label.
            this.Graphics_ZalriViaForm.DrawString(this.sMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // Draw counter text on second label
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(this.iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

            // The picture is drawn after the message and counter, so it lies above them wherever
            // they overlap.
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);

            // Draw tracking string
            this.Graphics_ZalriViaForm.DrawString(this.sTracking, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // This forces an immediate repaint of the picture box so the new page appears at once.
            this.PictureBox_ZalriViaForm.Refresh();
        }
    }
}
