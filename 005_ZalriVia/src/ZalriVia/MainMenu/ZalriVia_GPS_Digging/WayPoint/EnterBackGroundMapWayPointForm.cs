/*
 * Lets the user pick one point of a background map as the waypoint. The map's points are listed by
 * number. Use stores the chosen point's X and Y, with Z set to 0, in the current project, starts
 * the sensor chain and opens the GPS digging form. Back reopens the background files form for the
 * same project. Both buttons end in DisposeAndClose, which detaches the handlers and disposes the
 * controls before the form closes.
 */
using System;





using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;


using ZalriVia.DrawingClasses;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using TorlaLin.Forms.Digging.Background;








namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint
{
    internal class EnterBackGroundMapWayPointForm : ZalriViaForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton UseButton;
        OneColumnListBox listBox;
        int iSelectedIndexToStart;
        ZalriViaBackGroundMapStruct zalriViaBackGroundMap;
        string sProjectName;
        string sBackGroundMapName;
        private System.ComponentModel.IContainer components;

        // further down the code, this always go to DisposeAndClose
        internal EnterBackGroundMapWayPointForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, string sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iSelectedIndexToStartIncoming)
        {
            InitializeComponent();


            // Index preselected once the list is filled in AddControlsAndCreateObjects.
            this.iSelectedIndexToStart = iSelectedIndexToStartIncoming;




            this.zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
            this.mainMenuForm = mainMenuFormIncoming;

            this.sProjectName = sProjectNameIncoming;
            this.sBackGroundMapName = sBackGroundMapNameIncoming;



            // Controls are built only after the fields are set, because the list needs the map
            // points and its title uses the map name.
            this.AddControlsAndCreateObjects();





        }





        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);


            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UseButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), CalriLio.PNGImageNamed.check_128x128(), this.mainMenuForm.allTextStrings.Navigation_Use);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);


            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Coordinates + " " + this.sBackGroundMapName, this.mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // Items are labelled 1 to Length, so list index i shows label i+1 and maps to
            // dVectorArray[i]. Three points give "1", "2" and "3".
            for (int i = 1; i < this.zalriViaBackGroundMap.dVectorArray.Length + 1; i++)
            {


                this.listBox.AddItem(i.ToString());
            }

            // With no items, the list is only drawn empty and nothing is selected, so
            // UseButton_Pressed returns without doing anything.
            if (this.listBox.NumberOfItems > 0)
            {

                this.listBox.SelectedIndex = this.iSelectedIndexToStart;

            }
            else
            {

                listBox.DrawListBox();


            }

        }



        void UseButton_Pressed(object sender, EventArgs e)
        {


            // Returns when nothing is selected (a negative index) or when the index is beyond the
            // last point.
            if (this.listBox.SelectedIndex < 0 || this.listBox.SelectedIndex >= this.zalriViaBackGroundMap.dVectorArray.Length)
            {
                return;
            }

            // Only the horizontal coordinates are kept; the height is set to 0.
            dVector3 vToSend = new dVector3(this.zalriViaBackGroundMap.dVectorArray[this.listBox.SelectedIndex].X, this.zalriViaBackGroundMap.dVectorArray[this.listBox.SelectedIndex].Y, 0);

            // The waypoint is saved before the sensor chain starts and the digging form opens;
            // this form is disposed last.
            this.mainMenuForm.zalriViaProjectSettingsIO.WriteWayPoint(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, vToSend);


            this.mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();

            this.mainMenuForm.StartGPSDiggingForm(true);

            DisposeAndClose();







        }




        void BackButton_Pressed(object sender, EventArgs e)
        {


            // A new files form is created for the same project, then shown and activated before
            // this form closes.
            BackGroundFilesForm changeProjectLongerAdrees = new BackGroundFilesForm(this.mainMenuForm, this.sProjectName);
            changeProjectLongerAdrees.Visible = true;
            changeProjectLongerAdrees.Activate();

            DisposeAndClose();

        }


        /// <summary>
        /// Handlers are detached before the buttons are disposed. Each step checks for null, so
        /// controls that were never created are skipped.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }



            if (this.UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }


            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }
            if (this.UseButton != null)
            {
                UseButton.Dispose();
            }


            if (this.listBox != null)
            {

                this.listBox.Dispose();

            }


            UseFulDisposeMethods.CloseAndDispose(this);


        }


        /// <summary>
        /// Disposes the designer container only when disposing is true, then disposes the base
        /// form.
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
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "EnterBackGroundMapWayPointForm";
            this.Text = "EnterBackGroundMapWayPointForm";
            this.ResumeLayout(false);
        }




    }
}
