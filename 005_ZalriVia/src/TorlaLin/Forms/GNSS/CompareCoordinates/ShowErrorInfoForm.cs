/*
 * Offers two ways to compare an excavator coordinate set with a reference set: a coordinate
 * comparison view and an adjustment view, each built from both sets read back by name. When the
 * caller passes a non-empty error array, a log button appears that sends a backup carrying those
 * errors. That button may ask for a login first, then runs the backup on a thread-pool thread
 * while a wait screen covers the form. The worker thread and the UI thread share the backupResult
 * and backupRan fields. Back returns to VerifyGPSForm.
 */
using System;
using System.Threading;
using TorlaLin.Enums;
using TorlaLin.Text;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification;
using ZalriVia.GNSS;
using static ZalriVia.UseFulIOMethods;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Business.Entities;
using TorlaLin.Forms.Digging.Projects;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using System.Windows.Forms;
using UserClass = ClassDefinitions.UserClass;

namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
    public class ShowErrorInfoForm : ZalriViaForm
    {
        PictureBoxButton BackButton;
        /// <summary>
        /// Written by ToBackUp on the worker thread, and read on the UI thread only when backupRan
        /// is true.
        /// </summary>
        BackupResult backupResult;
        readonly dVector3[] errorArray;
        readonly bool fromDigWarn;
        OneColumnListBox listBox;
        readonly string sExcatorSet;
        readonly string sReferenceSet;
        PictureBoxButton TakeOfficialBackUpToDPOfficeButton;
        /// <summary>
        /// Set only when the login dialog returns OK during a press made while online; otherwise it
        /// keeps its earlier value and is passed to the backup as it is.
        /// </summary>
        UserClass userToBackUp;
        /// <summary>
        /// Marked volatile so the UI thread sees the worker's write once StartWait returns.
        /// </summary>
        volatile bool backupRan;
        PictureBoxButton ViewButton;
        private System.ComponentModel.IContainer components = null;

        #region StandardStuffForForms

        public ShowErrorInfoForm(MainMenuForm mainMenuFormIncoming, string sExcavatorSetIncoming, string sReferenceSetIncoming, bool fromDigWarn, dVector3[] errorArray)
        {
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            this.errorArray = errorArray;
            mainMenuForm = mainMenuFormIncoming;
            sExcatorSet = sExcavatorSetIncoming;
            sReferenceSet = sReferenceSetIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            listBox = new OneColumnListBox(this, mainMenuForm);
            // Row order matters: ViewButton_Pressed maps index 0 to the comparison view and index
            // 1 to the adjustment view.
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Compare_coordinates);
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Adjust);
			if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            ViewButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            ViewButton.Pressed += new EventHandler(ViewButton_Pressed);
            TakeOfficialBackUpToDPOfficeButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton(mainMenuForm, this, false);
            TakeOfficialBackUpToDPOfficeButton.Pressed += new EventHandler(TakeOfficialBackUpToDPOfficeButton_Pressed);
            // Hidden by default and shown only when errors were supplied, so it stays hidden when
            // ReferenceSetsForm opens this form with an empty array.
            TakeOfficialBackUpToDPOfficeButton.Visible = false;
            if (errorArray.Length != 0)
            {
                TakeOfficialBackUpToDPOfficeButton.Visible = true;
            }
        }

        private void TakeOfficialBackUpToDPOfficeButton_Pressed(object sender, EventArgs e)
        {
            // The login is asked for only while online; when offline, the press goes straight to
            // the worker, which reports the missing connection itself.
            if (GNSSController.IsInternetConnected())
            {
                LoginToDatabaseWithoutSettingPermanentUserForm loginSetsForm = new LoginToDatabaseWithoutSettingPermanentUserForm(mainMenuForm, this);
                if (loginSetsForm.ShowDialog() == DialogResult.OK)
                {
                    userToBackUp = loginSetsForm.UserClass;
                }
                else
                {
                    // A login that does not return OK ends the press with an error form and starts
                    // no backup.
                    GeneralErrorForm sForm = new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid);
                    sForm.Visible = true;
                    sForm.Activate();
                    return;
                }
            }
            // The backup runs on a thread-pool thread while StartWait shows the waiting screen.
            // ToBackUp ends it with StopWait on both paths. When a backup ran, the result message is
            // then built from the backupResult field.
            backupRan = false;
            ThreadPool.QueueUserWorkItem(ToBackUp);
            StartWait(mainMenuForm.allTextStrings.Navigation_Backup);
            // This stays false when the worker found no connection, so in that case only the
            // no-connection error form is shown.
            if (backupRan)
            {
                MessageBoxDP s = new MessageBoxDP(mainMenuForm, mainMenuForm.gmc.getStringsMethods.GetString(backupResult), MessageBoxDP.Buttons.OK);
                s.ShowDialog();
            }

            // Restores the form after the wait screen so that it can be used again.
            Enabled = true;
            BringToFront();
            Visible = true;
        }

        private void ToBackUp(object obj)
        {
            if (GNSSController.IsInternetConnected())
            {
                // The result is stored before backupRan is set, so the UI thread never reads a
                // result that has not been written yet.
                backupResult = TakeBackupUSBIfConnectedAndLocalMachine(mainMenuForm, userToBackUp, errorArray);
                backupRan = true;
            }
            else
            {
                // The error form is created through BeginInvoke because this method runs on a pool
                // thread, not the UI thread.
                BeginInvoke(new Action(() =>
                {
                    GeneralErrorForm sForm = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
                    sForm.Visible = true;
                    sForm.Activate();
                }));
            }
            // StartWait disables the form once its wait has begun; stopping earlier would be undone.
            while (Enabled)
            { Thread.Sleep(100); }
            StopWait(true, mainMenuForm.allTextStrings.Navigation_Imported);
        }

        public override void DisposeAndClose()
        {
            UseFulDisposeMethods.Dispose(ViewButton);
            UseFulDisposeMethods.Dispose(TakeOfficialBackUpToDPOfficeButton);
            UseFulDisposeMethods.Dispose(BackButton);
            UseFulDisposeMethods.Dispose(listBox);
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            VerifyGPSForm sForm = new VerifyGPSForm(mainMenuForm, fromDigWarn);
            sForm.Visible = true;
            sForm.Activate();

            DisposeAndClose();
        }

        private void ViewButton_Pressed(object sender, EventArgs e)
        {
            // Cases follow the row order added in AddControlsAndCreateObjects; any other index
            // does nothing.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    // Both sets are read again by name at this point, so the view gets the stored
                    // data for the two names this form was given.
                    Bjorns_CompareCoordinatesForm nForm = new Bjorns_CompareCoordinatesForm(mainMenuForm, mainMenuForm.ex.ReadCoordinateCheck(sExcatorSet),
                        mainMenuForm.ex.ReadCoordinateCheck(sReferenceSet), fromDigWarn);
                    nForm.Visible = true;
                    nForm.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    OptimizeCoordinatesHollandNetherlandsForm newForm = new OptimizeCoordinatesHollandNetherlandsForm(mainMenuForm, mainMenuForm.ex.ReadCoordinateCheck(sExcatorSet),
                        mainMenuForm.ex.ReadCoordinateCheck(sReferenceSet), fromDigWarn);
                    newForm.Visible = true;
                    newForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        #region Windows Form Designer generated code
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "CoordinateSetsForm";
        }
        #endregion
    }
}
