/*
 * Asks the user to confirm deleting a bucket, and returns to a new BucketSettingsForm whichever
 * answer is given. The constructor stores the bucket name and runs AddControlsAndCreateObjects.
 * That method applies the standard window settings, creates the Yes and No buttons, and draws the
 * mode label and the question onto the form's graphics. On Yes, the bucket is deleted through
 * mainMenuForm.ex. If it was the current bucket, a replacement name is picked before the delete
 * and stored as current after it. Both handlers open the settings form first and then call
 * DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.DeleteBucket
{
    internal class DeleteBucketYesNoForm : ZalriViaForm
    {
        private string sExcavatorOwningBucket;
        private string sNameOfBucketToBeDeleted;
        private System.ComponentModel.IContainer components = null;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;


        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        /// setup step reads window settings, strings and button factories from it.
        /// </summary>
        internal DeleteBucketYesNoForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sNameOfBucketToBeDeletedIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sNameOfBucketToBeDeleted = sNameOfBucketToBeDeletedIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }

            catch (System.OutOfMemoryException exception)
            {
                // On OutOfMemoryException the method reports memory use, disposes the picture box
                // and both buttons, forces a collection, waits for finalizers and then calls
                // itself again. Each further failure nests one more call.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                YesButton.Dispose();
                NoButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();

                AddControlsAndCreateObjects();
            }
        }//End of Method AddControlsAndCreateObjects

        /// <summary>
        /// Releases the picture box and buttons and detaches both Pressed handlers, then closes the
        /// form through UseFulDisposeMethods.CloseAndDispose. The null checks let it run even if
        /// setup stopped part way.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }

            if (YesButton != null) { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }//End of Method DisposeAndClose

        private void LabelSettings()
        {
            // Draws the current machine mode at the form's location plus the tracking-label
            // offsets, in a screen-adjusted 10-point regular font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The question is the localized prompt, a line break, then the quoted bucket name
            // followed by " ?". Unlike the mode label, its y is the fixed value 80 and is not
            // offset by the form's location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + "\n''" + sNameOfBucketToBeDeleted + "' ?",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                80);
        }//End of Method LabelSettings

        private void ButtonSettings()
        {
            // A button already in this form's Controls is only shown and brought to front.
            // Otherwise a new one is fetched from the button factory and its Pressed handler is
            // attached, so each created button gets the handler once.
            if (this.Controls.Contains(YesButton))
            {
                YesButton.Visible = true;
                YesButton.BringToFront();
            }
            else
            {
                YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                YesButton.Pressed += new EventHandler(YesButton_Pressed);
            }

            if (this.Controls.Contains(NoButton))
            {
                NoButton.Visible = true;
                NoButton.BringToFront();
            }
            else
            {
                NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
                NoButton.Pressed += new EventHandler(NoButton_Pressed);
            }
        }//End of Method ButtonSettings

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            string sNameOfNewSelectedBucket = "";
            // Deleting the current bucket needs a replacement, so the first stored name that
            // differs from the deleted one is picked before the delete and stored as current after
            // it. Example: names {A, B, C} with A current and deleted gives B. If no other name
            // exists, the empty string is stored.
            if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfBucketToBeDeleted)
            {
                string[] arrAllBucketNames = new string[0];
                mainMenuForm.ex.GetAllBucketNames(ref arrAllBucketNames);
                for (int i = 0; i < arrAllBucketNames.Length; i++)
                {
                    if (arrAllBucketNames[i] != sNameOfBucketToBeDeleted)
                    { sNameOfNewSelectedBucket = arrAllBucketNames[i]; break; }
                }
                mainMenuForm.ex.DeleteBucket(sNameOfBucketToBeDeleted);
                mainMenuForm.ex.StoreCurrentBucket(sNameOfNewSelectedBucket);
            }
            else { mainMenuForm.ex.DeleteBucket(sNameOfBucketToBeDeleted); }
            // The settings form is opened before this form closes, so a form is always visible
            // during the switch.
            BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm); bucketSettingsForm.Visible = true; bucketSettingsForm.Activate();
            DisposeAndClose();
        }//End of Method YesButton_Pressed

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm); bucketSettingsForm.Visible = true; bucketSettingsForm.Activate();
            DisposeAndClose();
        }//End of Method NoButton_Pressed

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//End of Method Dispose

        /// <summary>
        /// Sets only the base window properties; the buttons and drawn text come from
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeleteBucketYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteBucketYesNoForm";
            this.Text = "DeleteBucketYesNoForm";
            this.ResumeLayout(false);

        }//End of Method InitializeComponent    
    }//End of Class DeleteBucketYesNoForm
}//End of NameSpace ZalriVia.MainMenu.Settings.BucketSettings.DeleteBucket
