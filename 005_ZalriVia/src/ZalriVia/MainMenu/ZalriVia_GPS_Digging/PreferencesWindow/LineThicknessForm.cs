/*
 * Lets the user pick a line thickness from 1 to 5. The stored background map thickness is
 * preselected on opening. Row index and thickness differ by one, so row i stands for thickness i +
 * 1. Pressing Back stores the chosen thickness for both the background map and the string line,
 * applies it at once to both pens of every entry in mainMenuForm.zalriViaBackGroundMapStruct, and
 * then returns to ThreeDSettingsForm. Back is the only exit, so leaving always saves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.ReadWriteClasses.ReadWriteWinCE;
using ZalriVia.ReadWriteClasses.ExcavatorSettingsIO;
using ZalriVia.ApplicationLogicClasses;
using ZalriVia.ReadWriteClasses.ReadWriteWinCE;
using ZalriVia.ReadWriteClasses.HardwareIO;
using ZalriVia.ReadWriteClasses.GeoPositioningSystemIO;
using ZalriVia.GraphicClasses.MessageBoxYesNo;
using GraphicClasses.TouchScreenKeys;
using ZalriVia.GraphicClasses.ControlMenuClass;
using ZalriVia.GraphicClasses;
using Microsoft.WindowsCE.Forms;

using ZalriVia.ReadWriteClasses.ExcavatorSettingsIO;



namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow 
{
    internal class LineThicknessForm : ZalriViaForm
    {
        private ZalriVia.ReadWriteClasses.ExcavatorSettingsIO.GPS_ScreenSettingsStruct gpsScreenStruct;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Holds the five thickness rows. SelectedIndex + 1 is the thickness that gets stored.
        /// </summary>
        private OneColumnListBox listBox;
        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="iFirstSelectedIndexDiggSettIncoming"></param>
        internal LineThicknessForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;        // So that the form can access the MainMenuForm methods              
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // Unlike the other settings forms, the standard window settings are applied inside
            // AddControlsAndCreateObjects, so a retry applies them again.
            AddControlsAndCreateObjects();
        }//end

        /// <summary>
        /// Disposes objects and the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // To be able to remove eventhandlers, objects must be disposed first
            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }
            if (this.listBox != null)
            {
                listBox.Dispose();
            }
            // remove eventhandlers from buttons so that garbage collector can clean up memory
            if (this.BackButton != null)
            {
                // Removes the Back handler so the button no longer refers back to this form.
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            // Dispose used objects
            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }
            if (this.listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);

        }//end DisposeAndClose


        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Placed inside the try so that a retry after OutOfMemoryException also repeats
                // the window setup before the controls are rebuilt.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();

            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();
            }// End exception handling
        }// End AddControlsAndCreateObjects()

       

        /// <summary>
        /// Create object settings
        /// </summary>
        private void ButtonSettings()
        {
            // Add BackButton
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }//end ButtonSettings


        /// <summary>
        /// What to do after the BackButton is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Blocks further input while the thickness is saved and the next form opens.
            base.Enabled = false;

            // Converts the row back to a thickness. For example, row index 3 stores 4 for both the
            // background map and the string line, even though only the background map value is
            // read when preselecting.
            mainMenuForm.zalriViaProjectSettingsIO.WriteLineThicknessBackGroundMap(listBox.SelectedIndex + 1);             
            mainMenuForm.zalriViaProjectSettingsIO.WriteLineThicknessStringLine(listBox.SelectedIndex + 1);


            // Applies the new width to the pens already in memory, so open map drawings use it
            // without reloading. Both currentPen and pen are set, so either pen draws at the new
            // width.
            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                mainMenuForm.zalriViaBackGroundMapStruct[i].currentPen.Width = Convert.ToSingle(listBox.SelectedIndex + 1);
                mainMenuForm.zalriViaBackGroundMapStruct[i].pen.Width = Convert.ToSingle(listBox.SelectedIndex + 1);
            }
            
            // The next form is shown before this one is disposed.
            Form threeDSettingsForm = new ThreeDSettingsForm(mainMenuForm);
            threeDSettingsForm.Visible = true;
            threeDSettingsForm.Activate();
            this.DisposeAndClose();

        }// End BackButton_Pressed()

       
        /// <summary>
        /// Creates list box
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            // Created with the line thickness heading and an empty second text.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_LineThickness, "", mainMenuForm);          
            
            gpsScreenStruct = mainMenuForm.ex.Return_SharedGPSDiggingSettings();       
            
            listBox.AddItem("1");
            listBox.AddItem("2");
            listBox.AddItem("3");
            listBox.AddItem("4");
            // Rows hold thicknesses 1 to 5, so the stored value minus one is the row to select.
            // For example, a stored 3 highlights index 2.
            listBox.AddItem("5");

            // Set the correct selected index
            listBox.SelectedIndex = Convert.ToInt32(mainMenuForm.zalriViaProjectSettingsIO.ReadLineThicknessBackGroundMap()) - 1;
        }

        /// <summary>
        /// Labels
        /// </summary>
        private void LabelSettings()
        {
            // Write Label mode
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


        }
		
        private System.ComponentModel.IContainer components;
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
    }// End of class
}// End Namespace
