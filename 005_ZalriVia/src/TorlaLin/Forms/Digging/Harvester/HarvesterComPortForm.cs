/*
 * Lets the user pick one of the serial ports present and save it as this form's harvester port
 * setting for the current excavator. The stored settings are read once at build time and decide
 * which list entry starts selected. The use button writes the highlighted name straight back, and
 * the back button returns to the harvester settings form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Digging.Harvester
{
    public class HarvesterComPortForm : ZalriViaForm
    {
        PictureBoxButton backButton;
        PictureBoxButton detailsButton;
        OneColumnListBox listBox;
        /// <summary>
        /// Holds the stored settings. Only sComPortName is read or changed here.
        /// </summary>
        SerialPortSettings serialportsettings;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HarvesterComPortForm(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Read before the list is filled, because the preselection below compares against
            // sComPortName.
            serialportsettings = mainMenuForm.ex.ReadHarvesterComPortSettingsJohnDeere(mainMenuForm.ex.GetCurrentExcavatorName);

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += new EventHandler(backButton_Pressed);
            detailsButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            detailsButton.Pressed += new EventHandler(detailsButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm);
            // Entries appear in the order GetPortNames returns them, so an index maps to the same
            // name in both loops.
            string[] portnames = SerialPort.GetPortNames();
            for (int i = 0; i < portnames.Length; i++)
            {
                listBox.AddItem(portnames[i]);
                if (serialportsettings.sComPortName == portnames[i])
                {
                    listBox.ChosenItem = i;
                    listBox.SelectedIndex = i;
                }
            }
            // Resets the selection to the first entry. With no ports at all, the empty list is
            // drawn instead.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }

            // Reapplies the stored port after the reset above so that it ends up selected.
            // Example: ports COM3 and COM4 with COM4 stored gives index 1, then 0, then 1 again.
            // If the stored name is absent, index 0 stays.
            for (int i = 0; i < portnames.Length; i++)
            {
                if (serialportsettings.sComPortName == portnames[i])
                {
                    listBox.ChosenItem = i;
                    listBox.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Saves the highlighted port immediately under the current excavator name. The form stays
        /// open, and the user leaves with the back button.
        /// </summary>
        private void detailsButton_Pressed(object sender, EventArgs e)
        {
            listBox.ChosenItem = listBox.SelectedIndex;
            serialportsettings.sComPortName = listBox.ItemName(listBox.ChosenItem);
            mainMenuForm.ex.WriteHarvesterComPortSettingsJohnDeere(mainMenuForm.ex.GetCurrentExcavatorName, serialportsettings.sComPortName);
        }

        /// <summary>
        /// Shows the settings form before this one closes.
        /// </summary>
        private void backButton_Pressed(object sender, System.EventArgs e)
        {
            HarvesterSettingsForm hs = new HarvesterSettingsForm(mainMenuForm);
            hs.Visible = true;
            hs.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Each handler is detached before its button is disposed, and then the form is closed
        /// through the shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (backButton != null)
            {
                backButton.Pressed -= new EventHandler(backButton_Pressed);
            }

            if (backButton != null)
            {
                backButton.Dispose();
            }

            if (detailsButton != null)
            {
                detailsButton.Pressed -= new EventHandler(detailsButton_Pressed);
            }

            if (detailsButton != null)
            {
                detailsButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit dispose, and base disposal
            // always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            // HarvesterComPortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterComPortForm";
            this.Text = "HarvesterComPortForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
