/*
 * Serial-port chooser for the ADC port setting of the current harvester. Stored settings are read
 * when the form is built, the port list is filled, and the stored port is preselected when
 * present. The use button saves the highlighted port, and the back button returns to the harvester
 * settings form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Digging.Harvester
{
    public class HarvesterComPortFormADC : ZalriViaForm
	{
        PictureBoxButton backButton;
        PictureBoxButton detailsButton;
		OneColumnListBox listBox;
        /// <summary>
        /// Holds the ADC settings read at build time. Only sComPortName is used.
        /// </summary>
        SerialPortSettings serialportsettings;

		private System.ComponentModel.IContainer components = null;

		public HarvesterComPortFormADC(MainMenuForm mainMenuFormIncoming)
		{
            mainMenuForm = mainMenuFormIncoming;
			InitializeComponent();
            AddControlsAndCreateObjects();
		}

        public override void AddControlsAndCreateObjects()
        {
            // Must come before the list loops, which compare each port name with sComPortName.
            serialportsettings = mainMenuForm.ex.ReadHarvesterComPortSettingsADC(mainMenuForm.ex.GetCurrentExcavatorName);

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += new EventHandler(backButton_Pressed);
            detailsButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            detailsButton.Pressed += new EventHandler(detailsButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm);
            // Names keep the GetPortNames order, so list indices line up with this array.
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
            // Forces the first entry to be selected. With no ports, the empty list is drawn
            // instead.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }
          
            // Restores the stored port after that reset. Example: ports COM5 and COM6 with COM6
            // stored gives 1, then 0, then 1. If no name matches, the first entry stays selected.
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
        /// Writes the highlighted port name at once as the ADC setting, without closing the form.
        /// </summary>
        private void detailsButton_Pressed(object sender, EventArgs e)
        {
            listBox.ChosenItem = listBox.SelectedIndex;
            serialportsettings.sComPortName = listBox.ItemName(listBox.ChosenItem);
            mainMenuForm.ex.WriteHarvesterComPortSettingsADC(mainMenuForm.ex.GetCurrentExcavatorName, serialportsettings.sComPortName);
        }

        /// <summary>
        /// Opens the harvester settings form first and then closes this one.
        /// </summary>
        private void backButton_Pressed(object sender, System.EventArgs e)
        {
            HarvesterSettingsForm aFS = new HarvesterSettingsForm(mainMenuForm);
            aFS.Visible = true;
            aFS.Activate();
            
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches each button's handler before disposing that button, then closes through the
        /// shared helper.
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
            // Designer components are released only when disposing is true, and base disposal
            // always follows.
            if (disposing && (components != null))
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
            // HarvesterComPortFormADC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterComPortFormADC";
            this.Text = "HarvesterComPortFormADC";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
