/*
 * Unpacks the downloaded update archive into the software update folder and then ends its dialog
 * with an OK result. Once the form is shown, the work runs on a thread-pool thread. That thread
 * reports a status message, unzips, deletes the archive, and marshals the DialogResult change back
 * to the UI thread through Invoke.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Data.Components;
using ForStartupAndZalriViaProgramUpdate;
using ZipMethods = ZalriVia.Data.Components.ZipMethods;

namespace TorlaLin.Forms
{
    public class UnzippingFileForm : ZalriViaUpdateForm
    {
        private string filePath = null;
        private System.ComponentModel.IContainer components = null;

        public UnzippingFileForm(string filePath)
        {
            InitializeComponent();

            this.filePath = filePath;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The unzip runs on a thread-pool thread so the form's message loop keeps running. Any
            // change to the form from that work must go through Invoke, so the window handle is
            // created here first.
            IntPtr handle = this.Handle;
            ThreadPool.QueueUserWorkItem(DoAllUnzipping);
        }

        private void DoAllUnzipping(object obj)
        {
            updateStatus.Message = "Copying file...";
            updateStatus.ShowProgressbar = false;
            this.updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);

            // Both paths come from StartupPaths; if unzipping throws, the archive is not deleted
            // and no dialog result is set.
            ZipMethods.UnzipFileInDirectory(StartupPaths.ZipFileForUpdatingFromZalriViaOfficePath, StartupPaths.SoftwareUpdateFolder);

            if (File.Exists(StartupPaths.ZipFileForUpdatingFromZalriViaOfficePath))
            {
                File.Delete(StartupPaths.ZipFileForUpdatingFromZalriViaOfficePath);
            }

            SetDialogResult();
        }

        private void SetDialogResult()
        {
            // Invoke runs the lambda on the form's UI thread and waits for it, because
            // DialogResult must be changed on the thread that owns the window.
            this.Invoke(new ThreadStart(() =>
            {
                DialogResult = DialogResult.OK;
            }));
        }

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
            this.Text = "UnzippingFileForm";
        }
    }
}
