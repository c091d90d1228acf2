/*
 * Shows a message that no USB storage was detected, with an OK button. Pressing OK sends the user
 * to the preparation form of whichever flow opened this form. The creator arrives in the
 * constructor as an enumInsertUSBStickFormCreatedBy value and is kept for the OK handler. Setup
 * creates the OK button and paints the tracking line and the message straight onto the form's
 * graphics. Each path out opens the next form and then closes this one with DisposeAndClose.
 */
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import.Import;
using TorlaLin.Forms.Settings.ProgramUpdate;
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.ProgramSettings;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup;
using ZalriVia;

namespace TorlaLin.Forms.Settings.Hardware
{
    public class InsertUSBStickForm : ZalriViaForm
    {
        private PictureBoxButton OKButton;

        /// <summary>
        /// Set by the caller; it decides which form OK opens.
        /// </summary>
        private enumInsertUSBStickFormCreatedBy InsertUSBStickFormCreatedBy;

        private PictureBox IllustrationPB;

        private System.ComponentModel.IContainer components;

        public InsertUSBStickForm(MainMenuForm mainMenuFormIncoming, enumInsertUSBStickFormCreatedBy InsertUSBStickFormCreatedByIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            InsertUSBStickFormCreatedBy = InsertUSBStickFormCreatedByIncoming;
            // Runs after mainMenuForm and the creator are stored, because both setup and the OK
            // handler read them.
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException, the partly built controls are disposed and a full
                // garbage collection is forced and waited for. Setup then restarts from the top by
                // calling itself, and each further OutOfMemoryException starts another round.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null)
                {
                    OKButton.Dispose();
                }
                if (IllustrationPB != null)
                {
                    IllustrationPB.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the form picture box, the button and the illustration, detaches the OK handler,
        /// and then closes the form through CloseAndDispose. Every step checks for null first,
        /// because setup can stop before a control exists.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (IllustrationPB != null)
            {
                IllustrationPB.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= OKButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (IllustrationPB != null)
            {
                IllustrationPB.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Reuses the illustration when it is already among the form's controls, only showing it
        /// and bringing it to the front. Otherwise it builds a 128 by 128 picture at (5, 120), adds
        /// it, and brings it in front of the other controls.
        /// </summary>
        private void PictureBoxSettings()
        {
            if (Controls.Contains(IllustrationPB))
            {
                IllustrationPB.Visible = true;
                IllustrationPB.BringToFront();
            }
            else
            {
                IllustrationPB = new PictureBox();
                IllustrationPB.Image = ImageFileRetriever.memorystick_error_128x128();
                IllustrationPB.Size = new System.Drawing.Size(128, 128);
                IllustrationPB.Location = new System.Drawing.Point(5, 120);
                IllustrationPB.Visible = true;
                Controls.Add(IllustrationPB);
                IllustrationPB.BringToFront();
            }
        }

        /// <summary>
        /// Both strings are painted onto Graphics_ZalriViaForm rather than held in label controls.
        /// The tracking text sits at the form's Location plus the configured side and top
        /// distances. The message is laid out in a rectangle at (150, 150), 500 wide, with its
        /// height taken from InsertUSBLabelHeight, and scaled to the screen with
        /// AdjustMentType.NotLocation.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_USBHardDiskNotDetectedText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(150f, 150f, 500f, mainMenuForm.graphicParameters.InsertUSBLabelHeight), SizeAndLocationClass.AdjustMentType.NotLocation));
        }

        /// <summary>
        /// The three values from the program-update flow all open the update form. Any value not
        /// listed falls through the switch: nothing opens and this form stays open.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            switch (InsertUSBStickFormCreatedBy)
            {
                case enumInsertUSBStickFormCreatedBy.PrepareSystemBackupForm:
                    {
                        PrepareSystemBackupForm prepareSystemBackupForm = new PrepareSystemBackupForm(mainMenuForm);
                        prepareSystemBackupForm.Visible = true;
                        prepareSystemBackupForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case enumInsertUSBStickFormCreatedBy.AreYouSureImportForm:
                    {
                        PrepareSystemImportForm prepareSystemImportForm = new PrepareSystemImportForm(mainMenuForm);
                        prepareSystemImportForm.Visible = true;
                        prepareSystemImportForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case enumInsertUSBStickFormCreatedBy.PrepareProgramUpdateForm:
                case enumInsertUSBStickFormCreatedBy.NewZalriViaVersionFoundForm:
                case enumInsertUSBStickFormCreatedBy.OlderZalriViaVersionFoundForm:
                    {
                        PrepareProgramUpdateForm prepareProgramUpdateForm = new PrepareProgramUpdateForm(mainMenuForm);
                        prepareProgramUpdateForm.Visible = true;
                        prepareProgramUpdateForm.Activate();
                        DisposeAndClose();
                        break;
                    }
            }
        }

        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            // The handler is attached as soon as the button exists, so DisposeAndClose can detach
            // it later.
            OKButton.Pressed += OKButton_Pressed;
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "InsertUSBStickForm";
            this.Text = "InsertUSBStickForm";
            this.ResumeLayout(false);
        }
    }

}
