namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    using System;
    using System.Windows.Forms;

    using ClassDefinitions;
    using DataBaseOperationsCE;
    using ZalriVia.GraphicClasses;

    internal class ShowErrorInfoForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region Private fields

        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

        private ZalriVia.GraphicClasses.OneColumnListBox listBox;

        private ZalriVia.GraphicClasses.PictureBoxButton ViewButton;

        private ZalriVia.GraphicClasses.PictureBoxButton TakeOfficialBackUpToDPOfficeButton;

        private string sExcatorSet;

        private string sReferenceSet;

        private bool fromDigWarn;

        private IxraVo.Vector.dVector3[] errorArray;

        private ClassDefinitions.UserClass userToBackUp;

        private UseFulIOMethods.BackupResult backupResult;
        private volatile bool backupRan;

        #endregion Private fields

        #region Private fields

        private System.ComponentModel.IContainer components;

        #endregion Private fields

        #region Internal constructors

        internal ShowErrorInfoForm(MainMenuForm mainMenuFormIncoming, string sExcavatorSetIncoming, string sReferenceSetIncoming, bool fromDigWarn, IxraVo.Vector.dVector3[] errorArray)
        {
            this.InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            this.errorArray = errorArray;
            this.mainMenuForm = mainMenuFormIncoming;

            this.sExcatorSet = sExcavatorSetIncoming;
            this.sReferenceSet = sReferenceSetIncoming;

            this.AddControlsAndCreateObjects();
        }

        #endregion Internal constructors

        #region Internal methods

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.listBox = new ZalriVia.GraphicClasses.OneColumnListBox(this, this.mainMenuForm);
            this.listBox.AddItem(mainMenuForm.allTextStrings.GPS_Compare_coordinates);
            this.listBox.AddItem(mainMenuForm.allTextStrings.GPS_Adjust);

            if (this.listBox.NumberOfItems > 0)
            {
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                this.listBox.DrawListBox();
            }

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            this.ViewButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);

            this.ViewButton.Pressed += new System.EventHandler(this.ViewButton_Pressed);

            this.TakeOfficialBackUpToDPOfficeButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton(this.mainMenuForm, this, false);
            this.TakeOfficialBackUpToDPOfficeButton.Pressed += new System.EventHandler(this.TakeOfficialBackUpToDPOfficeButton_Pressed);
            this.TakeOfficialBackUpToDPOfficeButton.Visible = false;

            if (errorArray.Length > 0)
            {
                this.TakeOfficialBackUpToDPOfficeButton.Visible = true;
            }
        }

        private void TakeOfficialBackUpToDPOfficeButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.IsInternetConnected())
            {
                {
                    ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.LoginToDatabaseWithoutSettingPermanentUserForm LoginToDatabaseWithoutSettingPermanentUserForm = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.LoginToDatabaseWithoutSettingPermanentUserForm(this.mainMenuForm, this);

                    DialogResult dialogLogin = LoginToDatabaseWithoutSettingPermanentUserForm.ShowDialog();

                    if (dialogLogin == DialogResult.OK)
                    {
                        this.userToBackUp = LoginToDatabaseWithoutSettingPermanentUserForm.UserClass;
                    }
                    else
                    {
                        GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid);
                        generalErrorForm.Visible = true;
                        generalErrorForm.Activate();

                        return;
                    }
                }
            }

            this.backupRan = false;
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.ToBackUp), null);
            this.StartWait(this.mainMenuForm.allTextStrings.Navigation_Backup);

            {
                if (this.backupRan)
                {
                    MessageBoxDP mbdp = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.gmc.getStringsMethods.GetString(this.backupResult), MessageBoxDP.Buttons.OK);
                    mbdp.ShowDialog();
                }

                this.Enabled = true;
                this.BringToFront();
                this.Visible = true;
            }
        }

        private void ToBackUp(object obj)
        {
            if (UsefulBoolMethods.IsInternetConnected())
            {
                this.backupResult = UseFulIOMethods.TakeBackupUSBIfConnectedAndLocalMachine(this.mainMenuForm, this, this.userToBackUp, this.errorArray);
                this.backupRan = true;
            }
            else
            {
                this.BeginInvoke(new Action(() =>
                {
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                }));
            }
            // StartWait disables the form once its wait has begun; stopping earlier would be undone.
            while (this.Enabled)
            { System.Threading.Thread.Sleep(100); }
            this.StopWait(true, this.mainMenuForm.allTextStrings.Navigation_Imported);
        }

        internal override void DisposeAndClose()
        {
            UseFulDisposeMethods.Dispose(this.ViewButton);
            UseFulDisposeMethods.Dispose(this.TakeOfficialBackUpToDPOfficeButton);
            UseFulDisposeMethods.Dispose(this.BackButton);
            UseFulDisposeMethods.Dispose(this.listBox);

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.VerifyGPSForm verifyGPSForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.VerifyGPSForm(this.mainMenuForm, this.fromDigWarn);

            verifyGPSForm.Visible = true;
            verifyGPSForm.Activate();

            this.DisposeAndClose();
        }

        private void ExportButton_Pressed(object sender, EventArgs e)
        {
        }

        private void ViewButton_Pressed(object sender, EventArgs e)
        {
            switch (this.listBox.SelectedIndex)
            {
                default:
                    return;

                case 0:
                    {
                        Bjorns_CompareCoordinatesForm bjorns_CompareCoordinatesForm =
                            new Bjorns_CompareCoordinatesForm(
                                this.mainMenuForm,
                                this.mainMenuForm.ex.ReadCoordinateCheck(this.sExcatorSet),
                                this.mainMenuForm.ex.ReadCoordinateCheck(this.sReferenceSet),
                                this.fromDigWarn);

                        bjorns_CompareCoordinatesForm.Visible = true;
                        bjorns_CompareCoordinatesForm.Activate();
                        this.DisposeAndClose();
                    }

                    break;

                case 1:
                    {
                        OptimizeCoordinatesHollandNetherlandsForm optimizeCoordinatesForm =
                            new OptimizeCoordinatesHollandNetherlandsForm(
                                this.mainMenuForm,
                                this.mainMenuForm.ex.ReadCoordinateCheck(this.sExcatorSet),
                                this.mainMenuForm.ex.ReadCoordinateCheck(this.sReferenceSet),
                                this.fromDigWarn);

                        optimizeCoordinatesForm.Visible = true;
                        optimizeCoordinatesForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
            }
        }

        #endregion Internal methods

        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "CoordinateSetsForm";
        }

        #endregion Protected methods
    }
}
