/*
 * Extracts the update zip into the software update folder on a thread-pool thread, deletes the
 * zip, and then sets DialogResult to OK on the UI thread. The form only closes by itself if it was
 * shown with ShowDialog, because setting DialogResult ends that modal loop.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;

using BribeNia;
using BribeNia.Forms;

using ForStartupAndZalriViaProgramUpdate;

namespace ZalriVia.GraphicClasses.VariousForms
{
    internal class UnzippingFileForm : ZalriViaUpdateForm
    {
        private readonly string filePath;

        private System.ComponentModel.IContainer components = null;

        internal UnzippingFileForm(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath;
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            // Unzipping runs on a pool thread so the form stays responsive; the form is closed by
            // SetDialogResult once the work is done, through Invoke, so the window handle is
            // created here first.
            System.IntPtr handle = this.Handle;
            ThreadPool.QueueUserWorkItem(DoAllUnzipping);
        }

        private void DoAllUnzipping(object obj)
        {
            ZipMethods.UnzipFileInDirectory(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath,
                PathsNeededForStartup.SoftwareUpdateFolder, ref updateStatus);

            // The downloaded zip is removed only after UnzipFileInDirectory has returned.
            if (File.Exists(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath))
            {
                File.Delete(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath);
            }
            SetDialogResult();
        }

        private void SetDialogResult()
        {
            // Invoke runs the lambda on the thread that owns the window handle and blocks this
            // pool thread until the assignment finishes; setting DialogResult directly from the
            // pool thread would be a cross-thread control call.
            Invoke(new ThreadStart(() =>
                                       {
                                           DialogResult = DialogResult.OK;
                                       }));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Text = "UnzippingFileForm";
        }
    }
}
