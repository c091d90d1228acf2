/*
 * Shows a detail window that cycles through four control-length illustrations. Each illustration
 * has the same caption, a one-based "n/4" counter and the caller's tracking text. Setup applies
 * the standard window settings, creates the Back, Up and Down buttons and keeps a copy of the
 * form's bitmap as the background. The Up and Down buttons change the index and call DrawText,
 * which repaints from that copy and swaps in the picture for the current index. Back re-enables
 * the calling form and tears this one down through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Presentation.Components;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails
{
    public class CtrlLength_DetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Zero-based index of the picture shown, kept in 0 to iPicturesToDisplayTotal - 1; it
        /// defaults to 0, so the first draw uses case 0.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Set to 4 in AddControlsAndCreateObjects and used both for wrapping the index and for the
        /// counter text.
        /// </summary>
        private int iPicturesToDisplayTotal;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Bitmap currently shown; DrawText replaces it and disposes the one it replaced.
        /// </summary>
        private System.Drawing.Bitmap MessageBitmap;

        /// <summary>
        /// Form that opened this one; Back enables it again before this form closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;

        private string sMessage;
        private System.Drawing.Font TextFont;
        private System.Drawing.Brush TextBrush;
        /// <summary>
        /// Copy of the form's bitmap taken before any text is drawn, so every redraw starts from
        /// the same background instead of layering text.
        /// </summary>
        private System.Drawing.Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Caller-supplied text, drawn small near the form's location on every redraw.
        /// </summary>
        private string sTracking;

        private System.ComponentModel.IContainer components;

        public CtrlLength_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            InitializeComponent();
            // Assigned before the window settings call and AddControlsAndCreateObjects, because
            // both reach through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }// End Public 

        #region AddControlsAndCreateObjects
        private void SetFontsPensAndBrushes()
        {
            // Font is scaled to the screen; the white brush is used for the caption.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
        }// End private void SetFontsPensAndBrushes()

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 4;
                // Only a starting bitmap; the first DrawText replaces it with case 0's picture and
                // disposes it unless the same object comes back.
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // Cloned after the buttons are set up and before DrawText, so later redraws never
                // paint over earlier captions.
                ConstantBackGroundToDrawOn = (System.Drawing.Bitmap)Bitmap_ZalriViaForm.Clone();
                // First draw shows picture 1 of 4.
                DrawText();
            }// End Try
            catch (OutOfMemoryException OOMex)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OOMex.ToString();
                AddControlsAndCreateObjects();
            }// End Catch
        }// End public override void AddControlsAndCreateObjects()

        private void ButtonSettings()
        {
            // Buttons come from the button helper on mainMenuForm.gmc, and each Pressed event is
            // wired to its handler below.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm,this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // BringToFront puts each arrow button at the top of this form's control z-order.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm,this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }// End private void ButtonSettings()  
        #endregion AddControlsAndCreateObjects

        #region DisposeAndClose
        /// <summary>
        /// Unhooks the three Pressed handlers and disposes the buttons, picture box, current
        /// bitmap, brush and background copy, then passes the form to CloseAndDispose. Every step
        /// checks for null, so teardown works even if setup stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); }
            if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); }
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }// End public override void DisposeAndClose()
        #endregion DisposeAndClose
        
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // This form is disabled and the caller enabled before teardown, so input returns to
            // the caller.
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }// End private void BackButton_Pressed(object sender, System.EventArgs e)

        private void UpButton_Pressed(object sender, System.EventArgs e)
        {
            // Up steps back and wraps: with four pictures, index 0 goes to 3.
            if (iNumberToDisplay > 0) { iNumberToDisplay--; }
            else { iNumberToDisplay = iPicturesToDisplayTotal - 1; }
            DrawText();
        }// End private void UpButton_Pressed(object sender, System.EventArgs e)

        private void DownButton_Pressed(object sender, System.EventArgs e)
        {
            // Down steps forward and wraps at total - 1, so the index runs 0→1→2→3→0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1) { iNumberToDisplay = 0; }
            else { iNumberToDisplay++; }
            DrawText();
        }// End private void DownButton_Pressed(object sender, System.EventArgs e)
        
        /// <summary>
        /// Empty step in the setup sequence; there are no labels to configure.
        /// </summary>
        private void LabelSettings() { }
        
        private void DrawText()
        {
            // The form is cleared to green, then the background copy is drawn at 0,0 over it.
            Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            System.Drawing.Bitmap previousBitmap = MessageBitmap;
            // Each index selects its picture; an index outside 0..3 matches no case and keeps the
            // current bitmap and caption.
            switch (iNumberToDisplay)
            {
                case 0: MessageBitmap = ImageFileRetriever.ControlArmLength_Illustration_263x270(); sMessage = mainMenuForm.allTextStrings.Machine_LengthCtrl;  break;
                case 1: MessageBitmap = ImageFileRetriever.DetailContLength_BitDistance_540x395(); sMessage = mainMenuForm.allTextStrings.Machine_LengthCtrl; break;
                case 2: MessageBitmap = ImageFileRetriever.DetailContLength_LeftBolt_540x395(); sMessage = mainMenuForm.allTextStrings.Machine_LengthCtrl; break;
                case 3: MessageBitmap = ImageFileRetriever.DetailContLength_RigthBolt_540x395(); sMessage = mainMenuForm.allTextStrings.Machine_LengthCtrl; break;
            }
            // Reference comparison: the old bitmap is disposed only when a different object
            // replaced it, so MessageBitmap is never left disposed.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }

            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The counter is one-based, so index 2 shows "3/4"; it is drawn at fixed coordinates
            // 580, 30.
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + (iPicturesToDisplayTotal), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

            // The picture is drawn after the caption and counter, through the shared drawing
            // helper.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
            // The tracking text position adds the form's Location to the offsets from
            // graphicParameters.
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Refresh makes the picture box redraw after the new content is drawn.
            PictureBox_ZalriViaForm.Refresh();
        }// End private void DrawText()

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; buttons and bitmaps are released in
            // DisposeAndClose.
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
            // CtrlLength_DetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CtrlLength_DetailsForm";
            this.Text = "CtrlLength_DetailsForm";
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

    }// End public class CtrlLength_DetailsForm : ZalriViaForm
}// End namespace TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails
