/*
 * Lists the serial ports present so the user can choose and save the new arm sensor's port setting
 * for the current excavator. The form reads the stored setting first, fills the list, selects the
 * stored port if it is present and the first entry otherwise. The use button persists the choice,
 * and the back button goes to the harvester settings form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Digging.Harvester
{
    public class HarvesterComPortFormNewArmSensor : ZalriViaForm
    {
        TorlaLin.Controls.PictureBoxButton backButton;
        TorlaLin.Controls.PictureBoxButton detailsButton;
        OneColumnListBox listBox;
        /// <summary>
        /// Arm-sensor port settings read at build time. Only the port name is touched here.
        /// </summary>
        SerialPortSettings serialportsettings;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HarvesterComPortFormNewArmSensor(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Loaded before the list is built, because both loops below match port names against
            // sComPortName.
            serialportsettings = mainMenuForm.ex.ReadHarvesterComPortSettingsNewArmSensor(mainMenuForm.ex.GetCurrentExcavatorName);

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += new EventHandler(backButton_Pressed);
            detailsButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            detailsButton.Pressed += new EventHandler(detailsButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm);
            // The list follows the GetPortNames order, so an index means the same port in both
            // loops.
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
            // Selects the first entry by default. With no ports found, only the empty list is
            // drawn.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }
           
            // Selects the stored port again after the default above. Example: ports COM3 and COM7
            // with COM7 stored gives 1, then 0, then 1. With an unknown stored name, entry 0
            // remains.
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
        /// Stores the highlighted port under the current excavator name straight away. The form
        /// stays open, so a user can save and then go back.
        /// </summary>
        private void detailsButton_Pressed(object sender, EventArgs e)
        {
            listBox.ChosenItem = listBox.SelectedIndex;
            serialportsettings.sComPortName = listBox.ItemName(listBox.ChosenItem);
            mainMenuForm.ex.WriteHarvesterComPortSettingsNewArmSensor(mainMenuForm.ex.GetCurrentExcavatorName, serialportsettings.sComPortName);
        }    

        /// <summary>
        /// Opens the settings form before this one closes.
        /// </summary>
        private void backButton_Pressed(object sender, System.EventArgs e)
        {
            HarvesterSettingsForm hs = new HarvesterSettingsForm(mainMenuForm);
            hs.Visible = true;
            hs.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Both handlers are detached before their buttons are disposed, and the form is then
        /// closed through the shared helper.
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
            // HarvesterComPortFormNewArmSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterComPortFormNewArmSensor";
            this.Text = "HarvesterComPortFormNewArmSensor";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
