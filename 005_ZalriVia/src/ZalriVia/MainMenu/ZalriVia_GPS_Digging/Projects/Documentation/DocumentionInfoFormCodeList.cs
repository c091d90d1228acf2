/*
 * Shows the details of one code-list entry as read-only text and closes on Back.
 * AddControlsAndCreateObjects joins five label-and-value lines (category, description, code, type
 * and comment) into one string. It puts that string into a LabelDP that fills the space between
 * the top margin and the back button. Back sets DialogResult to OK before disposing the form, so a
 * caller that reads the result gets OK.
 */
using System;
using System.Text;
using NewNetDXFCE;
using ZalriVia.GraphicClasses;
using IxraVo.Vector;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitions;
using ObsaLin.Controls;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    class DocumentionInfoFormCodeList : ZalriViaForm
    {
        private LabelDP labelDPMessage;
        private PictureBoxButton BackButton;
        /// <summary>
        /// The entry being shown; it is only read here and never changed.
        /// </summary>
        private ClassDefinitions.CodeListClass.SingleCodeList singleCodeList;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// The parameter has the same name as the field, so this.singleCodeList is needed to store
        /// it.
        /// </summary>
        internal DocumentionInfoFormCodeList(MainMenuForm mainMenuFormIncoming, ClassDefinitions.CodeListClass.SingleCodeList singleCodeList)
        {
            InitializeComponent();
            //Construttore

            this.singleCodeList = singleCodeList;

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Five lines separated by newline characters, with no newline after the last one; the
            // type is turned into text through GetString, and the other values are appended as
            // they are.
            StringBuilder sBowlInfoContents = new StringBuilder();
            sBowlInfoContents.Append(mainMenuForm.allTextStrings.Documentation_Category + ": " + singleCodeList.Category);
            sBowlInfoContents.Append("\n");

            sBowlInfoContents.Append(mainMenuForm.allTextStrings.Documentation_Description + ": " + singleCodeList.Description);
            sBowlInfoContents.Append("\n");

            sBowlInfoContents.Append(mainMenuForm.allTextStrings.Documentation_EnterCode + ": " + singleCodeList.Code);
            sBowlInfoContents.Append("\n");

            sBowlInfoContents.Append(mainMenuForm.allTextStrings.String_Type + ": " + mainMenuForm.gmc.getStringsMethods.GetString(singleCodeList.TypeOfDocumentation));
            sBowlInfoContents.Append("\n");

            sBowlInfoContents.Append(mainMenuForm.allTextStrings.Documentation_Comment + ": " + singleCodeList.UserComments);




            // The back button is created before the label, because the label's height is measured
            // up to the button's top edge.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            labelDPMessage = new LabelDP(this);

            labelDPMessage.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 40), false);
            // The width leaves the same margin on both sides: with the adjusted location at x 20
            // on a 640-wide screen, the label is 600 wide. The height runs from the label's top
            // down to 10 scaled units above the back button.
            labelDPMessage.Size = new Size(mainMenuForm.ComputerScreenResolution.Width - 2 * labelDPMessage.Location.X, BackButton.Location.Y - labelDPMessage.Location.Y - SizeAndLocationClass.AdjustToScreenSize(10));
            labelDPMessage.Text = sBowlInfoContents.ToString();
            labelDPMessage.BringToFront();
            labelDPMessage.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            
        }


        /// <summary>
        /// Sets DialogResult to OK before closing, so the result is in place when DisposeAndClose
        /// runs.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        
            DisposeAndClose();
        }


        /// <summary>
        /// Detaches the Back handler before the button is disposed, then disposes the picture box
        /// and the button and closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
               
          
           
            if (PictureBox_ZalriViaForm != null)
            {

                PictureBox_ZalriViaForm.Dispose();

               



            }
            if (BackButton != null)
            {

                BackButton.Dispose();
                



            }
           
            
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DocumentionInfoFormCodeList";
            this.Text = "DocumentionInfoFormCodeList";
            this.ResumeLayout(false);

        }



        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
