/*
 * Presents one yes/no row for tilt compensation, seeded from the stored setting read through
 * mainMenuForm.ex, and writes the chosen value back only when Back is pressed. The constructor
 * stores the main menu reference, applies standard window settings and then builds the back
 * button, the machine-mode label and the list, in that order. Back persists row 0, opens
 * MeasureSettingsForm and then tears this form down through DisposeAndClose.
 */
using System;
using System.Windows.Forms;

using TorlaLin.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using TorlaLin.Enums;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class TiltCompensationOnOffForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private YesNoTabelClass ExcavatorColorListBox;
        private int iFirstSelectedIndexDiggSett;

        public TiltCompensationOnOffForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            // Must be assigned before the two calls below, since both reach through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the back button, list and picture box, detaches the Pressed handler and finally
        /// closes the form; the null checks let it run even if construction stopped before a
        /// control was created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null){BackButton.Dispose();}
            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the controls; on OutOfMemoryException it reports total managed memory in two
        /// message boxes, forces a collection, waits for finalizers and then calls itself to
        /// rebuild from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ExcavatorColorListBoxSettings();
            }
            catch (OutOfMemoryException outOfMemEx)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemEx.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Paints the current machine mode string directly on the form graphics with a
        /// screen-scaled font, offset from the form location by the tracking-label margins.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Disabling the form first stops further input while the setting is saved and the next
        /// form opens; MeasureSettingsForm is shown before this form is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Index 0 is the tilt-compensation row, the only item added in
            // ExcavatorColorListBoxSettings.
            mainMenuForm.ex.StoreTiltCompensation(ExcavatorColorListBox.ReturnItemBool(0));
            MeasureSettingsForm form = new MeasureSettingsForm(mainMenuForm);
            form.Visible = true;
            form.Activate();
            DisposeAndClose();
        }

        private void ExcavatorColorListBoxSettings()
        {
            // The title is empty and the two captions are the localized Yes and No strings;
            // DrawListBox has to follow AddItem so the row appears with its stored value.
            ExcavatorColorListBox = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes, mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_CompensateTilt, mainMenuForm.ex.ReadTiltCompensation());
            ExcavatorColorListBox.DrawListBox();
        }
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingToleranceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);

        }
    }
}
