using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails
{
    /// <summary>
    /// Shows illustrations of the web length.
    /// </summary>
    public class LengthWeb_DetailsForm : ZalriViaForm
    {
        

        #region VariableStuffSection

        /// <summary>
        /// Zero-based index of the page shown. It starts at 0, and the up and down handlers keep it
        /// between 0 and iPicturesToDisplayTotal - 1.
        /// </summary>
        private int iNumberToDisplay;

        /// <summary>
        /// Page count. It must match the number of cases in the switch in DrawText.
        /// </summary>
        private int iPicturesToDisplayTotal;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        private Bitmap MessageBitmap;

        private ZalriViaForm CallingZalriViaForm;  //the form this details form was created from. Use this to re-enable it once this form closes

        private string sMessage;

        private bool bSetupRetried;  //true once setup has been run again after an OutOfMemoryException

        private Font TextFont;
        private Brush TextBrush;

        /// <summary>
        /// Form bitmap as it was before any page is drawn. Each redraw starts from it, so the
        /// previous page's text and picture do not show through.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor taking in the mainmenu and the form accessing this detail window. 
        /// When clicking back or close the caling form will be re-enabled instead of the mainMenuForm.
        /// </summary>
        public LengthWeb_DetailsForm(MainMenuForm mainMenuFormIncoming, TorlaLin.Forms.ZalriViaForm zalriViaFormIncoming)
        {            
            InitializeComponent();

            //set values passed in
            mainMenuForm = mainMenuFormIncoming;
            // The back handler enables this form without a null check, so a calling form must
            // always be passed in.
            CallingZalriViaForm = zalriViaFormIncoming;

            //set standard window stuff.  
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // This runs only after mainMenuForm is set, because ButtonSettings and DrawText both
            // read it.
            AddControlsAndCreateObjects();

        }//end constructor

        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);

            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        }

        #endregion

        #region AddControlsAndCreateObjects

        public override void AddControlsAndCreateObjects()
        {

            try
            {

                // Four pages, one for each case in DrawText.
                iPicturesToDisplayTotal = 4;

                // DrawText replaces this bitmap with the page 0 picture before anything is shown.
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                
                sMessage = "";

                //set fonts pens brushes
                SetFontsPensAndBrushes();

                //set location and size of all buttons

                ButtonSettings();

                //set location and size of all labels
                LabelSettings();

             
                // This copy is taken after the buttons are set up and before DrawText, so it holds
                // none of the page text or picture.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                //draw all text...only happens here and when up/down buttons are pressed. That way text is 
                //only drawn once, and not everytime DrawToScreen() is called.
                DrawText();

            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user is shown the heap size, a full collection runs
                // and pending finalizers finish, then the whole setup starts again once; a second
                // OutOfMemoryException is passed on.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();

                if (bSetupRetried) { throw; }
                bSetupRetried = true;
                if (BackButton != null) { BackButton.Dispose(); BackButton = null; }
                if (UpButton != null) { UpButton.Dispose(); UpButton = null; }
                if (DownButton != null) { DownButton.Dispose(); DownButton = null; }

                AddControlsAndCreateObjects();

            }

        }//end AddControlsAndCreatObjects()

        #endregion

        #region button settings

        private void ButtonSettings()
        {

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            //Up button
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(this.UpButton_Pressed); // So the things that happens when it is clicked
            UpButton.BringToFront();

            //Down button
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(this.DownButton_Pressed); // So the things that happens when it is clicked
            DownButton.BringToFront();

        }

        #endregion

        #region DisposeAndClose

        /// <summary>
        /// Releases the buttons, picture box, bitmaps and brush, unhooks the button handlers, then
        /// closes the form. The null checks cover a setup that stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
       
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) {MessageBitmap.Dispose();}            
            if (TextBrush != null) {TextBrush.Dispose();}
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            //----------------------------------------------------------
            //remove event handlers

            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (UpButton != null) { UpButton.Pressed -= new System.EventHandler(this.UpButton_Pressed); }
            if (DownButton != null) { DownButton.Pressed -= new System.EventHandler(this.DownButton_Pressed); }

            //dispose of buttons again...just to be safe
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);

        } //end DisposeAndClose()

        #endregion

        #region Button_Pressed/ mouse clicked

        //Back button
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {            
            // Hands input back to the screen this one was opened from, before this one closes.
            this.Enabled = false;            
            CallingZalriViaForm.Enabled = true;
                        
            DisposeAndClose();

        }//end BackButton Pressed

        //Up button
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up wraps around, going from the first page to the last. With four pages, index 0
            // becomes 3 and index 2 becomes 1.
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay--;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }

            DrawText();

        }// Up button clicked

        //Down button
        private void DownButton_Pressed(object sender, EventArgs e)
        {

            // Down wraps around, going from the last page to the first. With four pages, index 3
            // becomes 0, and using >= also sends any index past the end back to 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay++;
            }
            DrawText();

        }// Down button clicked

        #endregion

        #region LabelStuff

        private void LabelSettings()
        {

        }


        #endregion

        #region drawing stuff

        /// <summary>
        /// Rebuilds the whole page from the background copy. This runs only at setup and on a page
        /// change, not on every repaint.
        /// </summary>
        private void DrawText()
        {
            //  change bitmap and text and stuff before passing over to drawing method

            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // All four cases use the same instruction text and only the picture changes. An index
            // without a case keeps the previous picture and text.
            Bitmap PreviousMessageBitmap = MessageBitmap;
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ImageFileRetriever.WebLength_Illustration_263x270();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
                    break;
                case 1:
                    MessageBitmap = ImageFileRetriever.DetailsWebLength_BothBolts_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
                    break;
                case 2:
                    MessageBitmap = ImageFileRetriever.DetailsWebLength_BucketBolt_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
                    break;
                case 3:
                    MessageBitmap = ImageFileRetriever.DetailsWebLength_WebBolt_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
                    break;
             }

            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }

            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            //draw how many pictures out of pictures total are available so the user knows if theyre on page 2 of 3
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

            //Draw main picture
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap,Graphics_ZalriViaForm);

            // Forces the picture box to repaint so the new page appears at once.
            PictureBox_ZalriViaForm.Refresh();

        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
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
            // This
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LengthWeb_DetailsForm";
            this.Text = "LengthWeb_DetailsForm";
            this.ResumeLayout(false);

        }

        #endregion

    }//end class
}//end namespace
