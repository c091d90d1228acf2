/*
 * Asks for confirmation before deleting a bucket. Yes deletes it; if that bucket was the current
 * one, another bucket is first chosen to become current. No deletes nothing, and both buttons
 * return to BucketSettingsForm and close this form. Building the screen follows an
 * OutOfMemoryException recovery that disposes, collects garbage and rebuilds.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia.Common.Logging;
using System.Runtime.InteropServices.ComTypes;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using System.Linq;
using TorlaLin.Forms.MainMenu;


namespace TorlaLin.Forms.Settings.BucketSettings.DeleteBucket
{
    public class DeleteBucketYesNoForm: ZalriViaForm
    {

        private string sExcavatorOwningBucket;
        private string sNameOfBucketToBeDeleted;

        private Controls.PictureBoxButton YesButton;
        private Controls.PictureBoxButton NoButton;

        private System.ComponentModel.IContainer components;


        // Constructor
        public DeleteBucketYesNoForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sNameOfBucketToBeDeletedIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sNameOfBucketToBeDeleted = sNameOfBucketToBeDeletedIncoming;

            AddControlsAndCreateObjects();
        }


        // Methods
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
               
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it reports memory use, disposes the picture box and both
                // buttons, forces a collection, and then calls itself again to rebuild.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                YesButton.Dispose();
                NoButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();

                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Disposes the picture box and both buttons, detaches the handlers, repeats the disposals,
        /// then closes through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
            if(YesButton != null){YesButton.Dispose();}
            if(NoButton != null){NoButton.Dispose();}


            // A new delegate with the same target and method matches the one added in
            // ButtonSettings, so the removal takes effect.
            if (YesButton != null)
            {YesButton.Pressed -= new System.EventHandler(YesButton_Pressed);}
            if (NoButton != null)
            {NoButton.Pressed -= new System.EventHandler(NoButton_Pressed);}

            if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
            if(YesButton != null){YesButton.Dispose();}
            if(NoButton != null){NoButton.Dispose();}

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString
            (
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
            );

            // The prompt and the bucket name are split over two lines by the newline. The y
            // position is a fixed 80 and is not adjusted to the screen size.
            Graphics_ZalriViaForm.DrawString
            (
                (mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + "\n''" + sNameOfBucketToBeDeleted + "' ?"),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                80
            ); 
        }

        /// <summary>
        /// A button already in this form's Controls is only shown again and brought to front rather
        /// than recreated. This avoids attaching its handler a second time.
        /// </summary>
        private void ButtonSettings()
        {
            if (this.Controls.Contains(YesButton))
            {
                YesButton.Visible = true;
                YesButton.BringToFront();
            }
            else
            {
                YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                YesButton.Pressed += new System.EventHandler(YesButton_Pressed);
            }

            if (this.Controls.Contains(NoButton))
            {
                NoButton.Visible = true;
                NoButton.BringToFront();
            }
            else
            {
                NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
                NoButton.Pressed += new System.EventHandler(NoButton_Pressed);
            }
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Stays empty if no other bucket name is found, and an empty name is then stored as
            // the current bucket.
            string sDefaultBucket = "";

            // If user deletes bucket that is also chosen bucket,
            // then change chosen bucket to another bucket
            if(mainMenuForm.ex.ReadCurrentBucket() == sNameOfBucketToBeDeleted)
            {
                string[] bucket = new string[0];
                mainMenuForm.ex.GetAllBucketNames(ref bucket);

                for (int i = 0; i < bucket.Length; i++)
                {
                    if (bucket[i] != sNameOfBucketToBeDeleted)
                    {
                        sDefaultBucket = bucket[i];
                        break;
                    }
                }

                // The bucket is deleted before the new current bucket is stored.
                mainMenuForm.ex.DeleteBucket(sNameOfBucketToBeDeleted);
                mainMenuForm.ex.StoreCurrentBucket(sDefaultBucket);
            } else
            {
                mainMenuForm.ex.DeleteBucket(sNameOfBucketToBeDeleted);
            }

            new BucketSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Deletes nothing and returns to the bucket settings list.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            new BucketSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteBucketYesNoForm";
            this.Text = "DeleteBucketYesNoForm";
            this.ResumeLayout(false);
        }

    }
}
