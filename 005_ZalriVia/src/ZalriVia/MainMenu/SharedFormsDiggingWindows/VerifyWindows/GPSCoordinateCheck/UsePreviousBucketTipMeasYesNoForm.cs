namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia.OtherClasses.UsefulMethodsClasses;

    /// <summary>
    /// This form has a yes, a no and a back picture button.
    /// It inherits from the ZalriViaForm-class.
    /// </summary>
    internal class UsePreviousBucketTipMeasYesNoForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region componentStuff
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ZalriVia.GraphicClasses.PictureBoxButton YesButton; 
        private ZalriVia.GraphicClasses.PictureBoxButton NoButton;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        #endregion

        CoordCheck_TempStore coordCheck_TempStore; //dynamically created obj. from last form
        bool fromDigWarn;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(638, 455);
            Name = "UsePreviousBucketTipMeasYesNoForm";
            Text = "UsePreviousBucketTipMeasYesNoForm";

            ResumeLayout(false);
        }
        
        internal UsePreviousBucketTipMeasYesNoForm(MainMenuForm mainMenuFormIncoming,	CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            // The same store and fromDigWarn flag are handed on unchanged to every next or
            // previous form, so the whole wizard shares one state.
            this.fromDigWarn = fromDigWarn;
            this.mainMenuForm = mainMenuFormIncoming;	    
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;
            // mainMenuForm must be set before this call, because the window settings, buttons and
            // label colours all read from it.
            AddControlsAndCreateObjects(); //Creates this form further
        }

        /// <summary>(method from class ZalriViaForm that is overridden in each form)
        /// Builds the form's graphical appearance and behaviour:
        /// applies the standard window settings and adds the buttons and the label texts.
        /// </summary>
        internal override void AddControlsAndCreateObjects() //Creates this form further, overridden from zalriviaform
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                
                // BackButton is not disposed here, so a retry creates a second back button
                // alongside the first.
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null) YesButton.Dispose();
                if (NoButton != null) NoButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                // On OutOfMemoryException the graphics and buttons are disposed, a collection is
                // forced and the whole build is retried; a retry that fails the same way recurses
                // again with no limit.
                AddControlsAndCreateObjects();
            }
        }

        internal override void DisposeAndClose()
        {
            // The back button is not disposed here; only the picture box and the yes and no
            // buttons are released before the form closes.
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose();
            if (NoButton != null) NoButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Sets the settings of the labels in this form.
        /// </summary>
        private void LabelSettings()
        {
            // The text is drawn directly onto the form's graphics rather than placed in label
            // controls; the y positions 60 and 135 are scaled to the screen like the rectangle.
            Graphics_ZalriViaForm.DrawString("Bruk sensormålinger fra sist gang du plasserte skuffetippen på referansepunktene?", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 60, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics_ZalriViaForm.DrawString("(Forutsetter at undervogna står på samme sted)", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 135, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
        }
        
        /// <summary>
        /// Each button is created through the shared button methods and wired to its handler; every
        /// handler closes this form after opening the next one.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        
        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // Reusing earlier bucket-tip readings holds only if the undercarriage has not moved,
            // which is what the second label asks the operator to confirm.
            coordCheck_TempStore.UsePreviousBucketMeasurements = true;
            // Yes skips the new measuring step, so the circle estimate is stopped here before
            // going straight to the comparison.
            mainMenuForm.gpsInformation.StopEstimSlewCenterRadius(); //There´s no reason to draw the circles while we are within this menu
            // The next form is built and shown before this one is disposed, so a window is always
            // on screen during the switch.
            CompareCoordinatesForm compareCoordinatesForm = new CompareCoordinatesForm(mainMenuForm, coordCheck_TempStore, fromDigWarn); //opening a new form
            compareCoordinatesForm.Visible = true;
            compareCoordinatesForm.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            // Cleared explicitly because the shared store comes from an earlier step and could
            // still hold true from a previous pass.
            coordCheck_TempStore.UsePreviousBucketMeasurements = false;
            // No leads to measuring the reference points again with the bucket tip.
            CheckRefPointsWithBucketTipForm checkRefPointsWithBucketTipForm = new CheckRefPointsWithBucketTipForm(mainMenuForm, coordCheck_TempStore, fromDigWarn); //opening a new form
            checkRefPointsWithBucketTipForm.Visible = true;
            checkRefPointsWithBucketTipForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back goes to whichever step came before: the NMEA log question when that log is
            // being reused, otherwise the step for finding the GPS antenna.
            if (coordCheck_TempStore.UsePreviousNMEAlog)    
            {
                UsePreviousNMEAlogYesNoForm usePreviousNMEAlogYesNoForm = new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn); //opening a new form
                usePreviousNMEAlogYesNoForm.Visible = true; //must set it to visible manually as done here
                usePreviousNMEAlogYesNoForm.Activate();
                DisposeAndClose(); //very important your form and all pictureboxes in it gives up its memory so the garbage collector can claim it! Put the garbage collector to work!!
            }
            else
            {
                TurnToFindGPSAntennaForm turnToFindGPSAntennaForm = new TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn); //opening a new form
                turnToFindGPSAntennaForm.Visible = true;
                turnToFindGPSAntennaForm.Activate();
                DisposeAndClose(); //very important your form and all pictureboxes in it gives up its memory so the garbage collector can claim it! Put the garbage collector to work!!
            }
        }

    }
}
