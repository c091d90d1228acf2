/*
 * Shows a one-row On/Off table for auto sync with ZalriVia Office. The row starts at the value
 * from ReadDPOfficeAutoBackup. The user's choice is saved only when Back is pressed. Back sets
 * UserHasSelectedNotToConnectToZalriViaOffice to the opposite of the row and stores the row
 * through StoreDPOfficeAutoConnect. It then opens ProjectPreferencesForm and closes this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Text;

namespace TorlaLin.Forms.Digging.Projects
{
    public class ZalriViaOfficeOnOffForm : ZalriViaForm
    {
        PictureBoxButton BackButton;
        /// <summary>
        /// Holds exactly one item, which is read back at index 0.
        /// </summary>
        YesNoTabelClass listBox;
        
        IContainer components;
        public ZalriViaOfficeOnOffForm(MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();	
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            listBox = new YesNoTabelClass(this,"",mainMenuForm.allTextStrings.Digging_On,mainMenuForm.allTextStrings.Digging_Off,mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_AutoSync+" "+AllTextStrings_NotNeedingTranslation.ZalriViaOffice,mainMenuForm.ex.ReadDPOfficeAutoBackup());
            listBox.DrawListBox();
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
		
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            BackButton.Pressed+=BackButton_Pressed;
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Example: with the row set to On, ReturnItemBool(0) is true, so the flag becomes
            // false and true is stored.
            mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice = !listBox.ReturnItemBool(0);
            mainMenuForm.ex.StoreDPOfficeAutoConnect(listBox.ReturnItemBool(0));

            ProjectPreferencesForm tempForm = new ProjectPreferencesForm(mainMenuForm);
            tempForm.Activate();
            tempForm.Visible=true;
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches the Back handler, disposes the picture box, the button and the table, then
        /// closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if(BackButton!=null) //Hvis den ikke er det, må den ha blitt disposed tidligere
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
            if(this.BackButton!=null){this.BackButton.Dispose();}
            if(this.listBox!=null){listBox.Dispose();}
            UseFulDisposeMethods.CloseAndDispose(this);
        }
		
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null ) components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ZalriViaOfficeOnOffFormForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZalriViaOfficeOnOffFormForm";
            this.Text = "ZalriViaOfficeOnOffFormForm";
            this.ResumeLayout(false);
            } 
        #endregion
    }
}
