using System;
using System.ComponentModel;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.GraphicClasses
{
    class StatusForm: ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal ZalriViaForm formToGoTo;

        private System.Windows.Forms.Timer windowsFormTimer;

        internal bool _bDrawingFinished = true;

        PictureBoxButton _OkButton;
        

        internal bool bSkipActivatingNewForm = false;

        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "StatusForm";
        }

        #endregion




        internal string[] sText = new string[0];
        internal string sTextToAdd = "";

        internal StatusForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm formToGoToIncoming)
        {
            this.InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            formToGoTo = formToGoToIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            
            
            _OkButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            _OkButton.Visible = false;
            
            _OkButton.Pressed += new EventHandler(_OkButton_Pressed);

            InitaliseAdditionalHere();
            
            windowsFormTimer = new System.Windows.Forms.Timer();

            windowsFormTimer.Interval = 100;
            windowsFormTimer.Tick += new EventHandler(windowsFormTimer_Tick);

            windowsFormTimer.Enabled = true;

            this.BringToFront();
        }

        void _OkButton_Pressed(object sender, EventArgs e)
        {
            OnOkButtonPressed();
        }

        internal virtual void OnOkButtonPressed()
        {
            
        }

        internal void SetOkButtonVisibleAndStopTimer()
        {
            windowsFormTimer.Tick -= new EventHandler(windowsFormTimer_Tick);
            windowsFormTimer.Enabled = false;
            _OkButton.Visible = true;
        }


        void windowsFormTimer_Tick(object sender, EventArgs e)
        {
            this.BringToFront();

            OnTimerTick();
        }

        public override void DisposeAndClose()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            this.Visible = false;

            if (bSkipActivatingNewForm==false)
            {
                try
                {
                    formToGoTo.Visible = true;
                    formToGoTo.Enabled = true;
                    formToGoTo.Activate();
                }
                catch
                {
                }

            }


            windowsFormTimer.Enabled = false;
            windowsFormTimer.Tick -= new EventHandler(windowsFormTimer_Tick);

            while (_bDrawingFinished == false)
            {
                Thread.Sleep(500);
            }


            UseFulDisposeMethods.Dispose(Graphics_ZalriViaForm);
            UseFulDisposeMethods.Dispose(Bitmap_ZalriViaForm);
            UseFulDisposeMethods.Dispose(PictureBox_ZalriViaForm);
            UseFulDisposeMethods.Dispose(_OkButton);


            this.Close();
        }



        internal virtual void OnTimerTick()
        {
            
        }

        internal virtual void InitaliseAdditionalHere()
        {
        }

    }
}
