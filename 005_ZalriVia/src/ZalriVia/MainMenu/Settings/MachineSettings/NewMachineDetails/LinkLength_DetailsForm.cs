using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.GraphicClasses;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    /// <summary>
    /// Detail window that shows illustrations of how to measure the link length. Going back re-enables the CallingZalriViaForm.
    /// </summary>
    class LinkLength_DetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The current picture previewed on the screen according to what number has been selected.
        /// </summary>
        int iNumberToDisplay;

        /// <summary>
        /// The number of pictures shown as the preview for this form.
        /// </summary>
        int iPicturesToDisplayTotal;

        #region pictureboxybuttons for menu navigation
        /// <summary>
        /// Picturebox button for moving up in the menu and showing different graphics
        /// </summary>
        PictureBoxButton UpButton;

        /// <summary>
        /// Picturebox button for moving down in the menu
        /// </summary>
        PictureBoxButton DownButton;

        /// <summary>
        /// BackButton the user can click to exit this form and head to the calling form.
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// This bitmap is bit blitted upon the Graphics_ZalriViaForm. 
        /// </summary>    
        System.Drawing.Bitmap MessageBitmap;
        #endregion

        /// <summary>
        /// The form that opened this form.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;

        #region Labels
        /// <summary>
        /// The string displayed in the middle of the form.
        /// </summary>
        string sMessage;

        /// <summary>
        /// Font that will be used for the info on the screen
        /// </summary>
        System.Drawing.Font TextFont;

        /// <summary>
        /// Brush that will be used for the info on the screen.
        /// </summary>
        System.Drawing.Brush TextBrush;
        #endregion

        /// <summary>
        /// Constant background of this window. 
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// This string is the string that tells where in the menu you are while looking at this form
        /// </summary>
        string sTracking;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call; on the finalizer path managed
            // objects such as the container are left alone.
            if (disposing && components != null)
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

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LinkLength_DetailsForm";
            this.Text = "LinkLength_DetailsForm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Constructor for the LinkLength_DetailsForm.
        /// </summary>
        /// <param name="mainMenuFormIncoming">   </param>
        /// <param name="zalriViaFormIncoming"> This is the form that called you. </param>
        /// <param name="sTrackingIncoming"></param>
        internal LinkLength_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            // Runs first so the 638x455 client size and DPI scaling are in place before the
            // standard window settings and any drawing.
            InitializeComponent();

            //set values.
            mainMenuForm = mainMenuFormIncoming;
            // Both are stored before setup because DrawText draws sTracking and the back button
            // re-enables CallingZalriViaForm.
            sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;

            // Needs mainMenuForm assigned above. Runs before AddControlsAndCreateObjects so the
            // background clone taken there reflects the window as these settings leave it.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// This method sets the TextFont and the TextBrush.
        /// Call it after all controls/variables are set
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            // Font scaled to the screen size. The brush below belongs to this form and is disposed
            // in DisposeAndClose.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        }

        /// <summary>
        /// This method creates all the controls and objects you need to run the program. This method also sets all
        /// start values for anything that needs to be set before first time the programm is running..
        /// Need all this in a method instead of the constructor so that we can call the method in one of the catch clauses.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Order matters: fonts and buttons come first, then the background clone, then
            // DrawText, which reads the font, brush and clone.
            try
            {
                //set the variables.
                iPicturesToDisplayTotal = 4;

                // Placeholder only. DrawText replaces it with the picture for index 0 and disposes
                // this instance if a different one comes back.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();
                // Overwritten by DrawText before it is drawn.
                sMessage = "";

                //set all the fonts and graphics
                SetFontsPensAndBrushes();

                //set all button paramters, sizes etc.
                ButtonSettings();

                //set all labels
                LabelSettings();

                //set the background after all labels, buttons and backgroundbitmap i placed and set.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                //draw text and such to the screen.
                DrawText();
            }
            //if you have too many controls/objects etc. the program might run out of memory and throw an OutOfMemoryException.
            catch (OutOfMemoryException e)
            {
                // The retry re-runs the whole setup from the top, so the buttons are requested and
                // subscribed again on each pass.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) does not force a collection, so this figure is taken
                // before the collect below.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                //Call garbage collection
                GC.Collect();
                // Lets finalizers of unreachable GDI objects run, so their native memory is
                // released before the retry.
                GC.WaitForPendingFinalizers();
                e.ToString();

                //if we can release enough space we call upon the method again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// This method sets the BackButton, the UpButton and the DownButton for this form and subscribe the correct method to the Pressed event.
        /// </summary>
        private void ButtonSettings()
        {
            //Button Settings
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            //Subscribe to the Pressed event.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //Scroll UP button
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            // Detached again in DisposeAndClose.
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Keeps the button above controls that were added to the form earlier.
            UpButton.BringToFront();

            //Scroll DOWN button
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        /// <summary>
        /// Every step is null-guarded so this can run even when setup stopped partway. Handlers are
        /// detached before the form is closed through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            //Dispose of all controls.
            if (UpButton != null)
                UpButton.Dispose();
            if (DownButton != null)
                DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (MessageBitmap != null)
                MessageBitmap.Dispose();
            if (TextBrush != null)
                TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null)
                ConstantBackGroundToDrawOn.Dispose();


            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            if (UpButton != null)
                UpButton.Pressed -= UpButton_Pressed;
            if (DownButton != null)
                DownButton.Pressed -= DownButton_Pressed;

            //Dispose of all controls.
            if (UpButton != null)
                UpButton.Dispose();
            if (DownButton != null)
                DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (MessageBitmap != null)
                MessageBitmap.Dispose();
            if (TextBrush != null)
                TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null)
                ConstantBackGroundToDrawOn.Dispose();

            //Close this window and call methods to help get the memory being free properly.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region BUTTONEVENTS
        /// <summary>
        /// The Method that is called when the BackButton is Pressed. This method send the user to the previous windows.
        /// </summary>
        /// <param name="sender"> The Picturebox </param>
        /// <param name="e"> The event </param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            //close this window and go to the old one.
            this.Enabled = false;

            //enable the calling form again.
            CallingZalriViaForm.Enabled = true;

            //Close this window and call methods to help get the memory being free properly.
            DisposeAndClose();
        }

        /// <summary>
        /// Method that is called when the UpButton is Pressed. THis method displays different graphic incations corresponding
        /// to other detail windows.
        /// </summary>
        /// <param name="sender"> The Picturebox </param>
        /// <param name="e"> The event </param>
        private void UpButton_Pressed(object sender, System.EventArgs e)
        {
            // Wraps at the top: with 4 pictures, index 0 goes to 3 and index 2 goes to 1.
            if (iNumberToDisplay > 0)
                iNumberToDisplay--;
            else
                iNumberToDisplay = iPicturesToDisplayTotal - 1;

            // Redraws the whole window, so the new picture replaces the old one instead of
            // overlaying it.
            DrawText();
        }

        /// <summary>
        /// Method that is called when the DownButton is Pressed. THis method displays different graphic incations corresponding
        /// to other detail windows.
        /// </summary>
        /// <param name="sender"> The Picturebox </param>
        /// <param name="e"> The event </param>
        private void DownButton_Pressed(object sender, System.EventArgs e)
        {
            // Wraps at the bottom: index 3 goes back to 0. Because the test is >=, any index past
            // the end also resets to 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
                iNumberToDisplay = 0;
            else
                iNumberToDisplay++;

            DrawText();
        }
        #endregion

        #region Label_Methods
        /// <summary>
        /// This method creates and sets all labels.
        /// </summary>
        private void LabelSettings()
        {
        }
        #endregion
        #region other_methods

        /// <summary>
        /// This method redraws the whole window with the currently selected picture and text.
        /// </summary>
        private void DrawText()
        {
            //draw background color.
            Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
            //draw image.
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // Held so the old picture can be released once its replacement is in place.
            System.Drawing.Bitmap previousBitmap = MessageBitmap;
            // An index outside 0..3 matches no case and keeps the previous picture and text, so
            // iPicturesToDisplayTotal must match the number of cases.
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = PNGImageNamed.LinkArmLength_Illustration_263x270();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLink;
                    break;

                case 1:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailsLinkLength_BothBolts_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLink;
                    break;

                case 2:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailsLinkLength_UpperBolt_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLink;
                    break;

                case 3:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailsLinkLength_LoweBolt_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLink;
                    break;
            }
            // Disposes only when a different instance replaced it. If the same one came back,
            // disposing it would leave MessageBitmap unusable before it is drawn.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }

            //Draw the label
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The counter is 1-based: index 2 shows "3/4". The position 580,30 is used as given,
            // while the font is scaled.
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

            //draw the picture
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            //draws the string with what menu you are at.   
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            //updates the graphics.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion
    }
}
