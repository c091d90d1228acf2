/*
 * Lets the user choose a line thickness from 1 to 5, starting from the stored background-map
 * thickness. Construction keeps the main menu form, then builds the window settings, back button,
 * label and list in that order. Pressing Back saves the choice to both stored thickness settings
 * and sets it on the pens of every background map entry. It then opens the 3D settings form and
 * closes and disposes this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.ReadWriteClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class LineThicknessForm : ZalriViaForm
    {
        private GPS_ScreenSettingsStruct gpsScreenStruct;
        private PictureBoxButton BackButton;

        private OneColumnListBox listBox;
        private readonly int iFirstSelectedIndexDiggSett;


        public LineThicknessForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)

        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // Runs after mainMenuForm is assigned, because every setup step reads its members.
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Unhooks the Pressed handler, disposes the back button and the list, and then closes and
        /// disposes the form through the shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }



        /// <summary>
        /// On OutOfMemoryException it shows two messages, forces a garbage collection, waits for
        /// finalizers and then calls itself again to rebuild the controls.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException error)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                error.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()

        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Disabling the form blocks further input while saving and switching forms. The list index
        /// is zero-based, so index 2 writes thickness 3 to both settings and sets width 3.0 on both
        /// pens of each background map entry.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)

        {
            Enabled = false;
            mainMenuForm.zalriViaProjectSettingsIO.WriteLineThicknessBackGroundMap(listBox.SelectedIndex + 1);
            mainMenuForm.zalriViaProjectSettingsIO.WriteLineThicknessStringLine(listBox.SelectedIndex + 1);

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                mainMenuForm.zalriViaBackGroundMapStruct[i].currentPen.Width = Convert.ToSingle(listBox.SelectedIndex + 1);
                mainMenuForm.zalriViaBackGroundMapStruct[i].pen.Width = Convert.ToSingle(listBox.SelectedIndex + 1);
            }

            // The next form is shown before this one is disposed, so the app always has a visible
            // window.
            new ThreeDSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }




        /// <summary>
        /// Items "1" to "5" sit at indexes 0 to 4, so the stored value minus one picks the row: a
        /// stored 4 selects index 3.
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            listBox = new OneColumnListBox(this,
                mainMenuForm.allTextStrings.Digging_LineThickness, "", mainMenuForm);
            gpsScreenStruct = mainMenuForm.ex.Return_SharedGPSDiggingSettings();
            listBox.AddItem("1");
            listBox.AddItem("2");
            listBox.AddItem("3");
            listBox.AddItem("4");
            listBox.AddItem("5");
            listBox.SelectedIndex = Convert.ToInt32(mainMenuForm.zalriViaProjectSettingsIO.ReadLineThicknessBackGroundMap()) - 1;
        }

        /// <summary>
        /// Draws the current machine mode text at fixed offsets from the form's top-left corner,
        /// using the shared tracking-label colour and the regular 10-point font.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                FontClass.Font_Regular_10f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }


        /// <summary>
        /// Designer code
        /// </summary>

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Frees designer components only on an explicit dispose, then hands off to the base form.
        /// </summary>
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
            // LineThicknessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LineThicknessForm";
            this.Text = "LineThicknessForm";
            this.ResumeLayout(false);
        }
    }
}
