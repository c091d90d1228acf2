/*
 * Lists the files whose paths the caller passes in, by file name only, and copies the one the
 * operator picks into the first dependency folder while a wait dialog shows progress. An import
 * press matches the chosen name back to a full path. CopyFileToDependencyFolder then runs
 * StartDownloadFile on a background task and blocks on the dialog. StartDownloadFile drives a
 * WebClient on a long-running worker and waits on downloadCompleted, which the client's completion
 * event sets. A cancel press travels from the dialog's cancel button through the cancellationToken
 * field to activeClient. A matched import and the back press both end by opening FilesDetailsForm
 * and closing this form.
 */
using ZalriVia.Common.Logging;
using ZalriVia.Geodesy;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// This form lets you import files from an external source.
    /// By "external source" is meant another folder. The chosen file is
    /// copied into the dependency folder.
    /// </summary>
    public class LocalizerFileImportForm : ZalriViaForm
    {
        /// <summary>
        /// Replaced with a fresh source for each copy, so the cancel button and the registered
        /// callback act on the transfer that is currently running.
        /// </summary>
        private CancellationTokenSource cancellationToken = new CancellationTokenSource();
        /// <summary>
        /// Set by the client's completion event to release the worker blocked in StartDownloadFile;
        /// it starts unsignalled.
        /// </summary>
        private readonly ManualResetEvent downloadCompleted = new ManualResetEvent(false);
        /// <summary>
        /// Written by the worker when its client is created and read by the cancellation callback;
        /// it is null until the first copy starts.
        /// </summary>
        private WebClient activeClient;

        private PictureBoxButton BackButton;
        private OneColumnListBox listBox;
        private PictureBoxButton ImportButton;
        /// <summary>
        /// Full source paths from the caller; the list shows only their file names, and
        /// ImportButton_Pressed maps the chosen name back to one of these.
        /// </summary>
        private string[] filepaths;
        /// <summary>
        /// Name chosen on import; it is also the file name given to the copy in the dependency
        /// folder.
        /// </summary>
        private string selectedFileName;

        private System.ComponentModel.IContainer components;

        public LocalizerFileImportForm(MainMenuForm mainMenuFormIncoming,
                                       string[] filepaths)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.filepaths = filepaths;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates the controls.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;

                this.ImportButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                    this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                    ImageFileRetriever.import1(),
                    mainMenuForm.allTextStrings.Navigation_Import);
                ImportButton.Pressed += ImportButton_Pressed;

                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Files, "", mainMenuForm);
                listBox.ChosenItem = 0;

                var fileNames = GetAllFileNames();
                // With no files, a single placeholder row is shown and the import button is
                // hidden, so the placeholder text can't be imported as a file name.
                if (fileNames.Count == 0)
                {
                    listBox.AddItem(mainMenuForm.allTextStrings.LocalizationNoFiles);
                    ImportButton.Visible = false;
                    listBox.DrawListBox();
                }
                else
                {
                    foreach (var file in fileNames)
                    {
                        listBox.AddItem(file);
                    }

                    // Selects the first row (ChosenItem is 0), so an import press has a selection
                    // without the operator touching the list.
                    listBox.SelectedIndex = listBox.ChosenItem;
                }
            }
            catch (OutOfMemoryException)
            {
            }
        }

        /// <summary>
        /// Strips every path to its file name and sorts the names; e.g. "D:\b\z.txt" and
        /// "C:\a\a.txt" give "a.txt", "z.txt". A name found in several folders appears once per
        /// path.
        /// </summary>
        private System.Collections.Generic.List<string> GetAllFileNames()
        {
            var toReturn = new System.Collections.Generic.List<string>();

            foreach (var filePath in filepaths)
            {
                toReturn.Add(System.IO.Path.GetFileName(filePath));
            }

            toReturn.Sort();

            return toReturn;
        }

        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            selectedFileName = listBox.SelectedItemName;

            // Takes the first path whose file name equals the selected row, so when two folders
            // hold the same file name only the first in filepaths order is copied. A row that
            // matches nothing does nothing.
            foreach (var file in filepaths)
            {
                if (System.IO.Path.GetFileName(file) == selectedFileName)
                {
                    // Returns only after the wait dialog closes, so the next form opens after
                    // that.
                    CopyFileToDependencyFolder(file);
                    var filesDetailsForm = new FilesDetailsForm(mainMenuForm) { Visible = true };
                    filesDetailsForm.Activate();
                    DisposeAndClose();
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread: starts a long-running worker that copies sourceFile to
        /// targetFile, waits for it, then reports the outcome to the dialog's progress watcher. Any
        /// exception, including the OperationCanceledException that Wait throws when the token is
        /// cancelled, is logged, reported as UnknownCancelledOrError and rethrown into the task
        /// that Task.Run returned.
        /// </summary>
        private void StartDownloadFile(SQLWaitMessageBoxZalriVia sqlWaitMessageBox, string sourceFile, string targetFile)
        {
            try
            {
                var downloadTask = new TaskFactory().StartNew(() =>
                {
                    using (var client = new WebClient())
                    {
                        Exception downloadError = null;
                        // Published before the transfer starts so that a cancel press can reach
                        // this client.
                        activeClient = client;
                        client.DownloadFileCompleted += (sender, e) =>
                        {
                            // Captured before Set, so the worker sees the error once WaitOne
                            // returns.
                            downloadError = e.Error;
                            downloadCompleted.Set();
                        };

                        client.DownloadProgressChanged += (sender, e) =>
                        {
                            // Forwards each progress step with the source file name, so the dialog
                            // can show the percentage and byte counts.
                            var externalArgs = new ProgressWatcherEventArgs(e.ProgressPercentage, e.BytesReceived, e.TotalBytesToReceive, System.IO.Path.GetFileName(sourceFile), ProgressWatcherEventArgs.TypeOfSequenceEnum.FileDownLoad);
                            sqlWaitMessageBox.ProgressWatcher.OnProgressChanged(externalArgs);
                        };

                        // The local source path becomes a file Uri, so WebClient performs the copy
                        // and still raises the progress and completion events.
                        client.DownloadFileAsync(new Uri(sourceFile), targetFile);
                        // Blocks the worker until the completion event; an error from the transfer
                        // is rethrown here so the task ends faulted instead of completing.
                        downloadCompleted.WaitOne();
                        if (downloadError != null)
                        {
                            throw downloadError;
                        }
                    }
                }, TaskCreationOptions.LongRunning);

                // Throws if the token is cancelled or the worker failed, which sends control to
                // the catch block; it returns normally once the worker completes.
                downloadTask.Wait(cancellationToken.Token);

                if (downloadTask.Status == TaskStatus.RanToCompletion)
                {
                    sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.SuccessFail));
                }
                else
                {
                    sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.UnknownCancelledOrError));
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogToFile(e);
                sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.UnknownCancelledOrError));
                throw;
            }
        }

        private void CopyFileToDependencyFolder(string fileName)
        {
            // The first dependency path is the copy target, and the folder is created on demand.
            var filepath = DependencyManager.DependenciesPaths[0];

            if (!System.IO.Directory.Exists(filepath))
            {
                System.IO.Directory.CreateDirectory(filepath);
            }

            var sqlWaitMessageBox = new SQLWaitMessageBoxZalriVia(mainMenuForm);
            // A cancel on the dialog goes through CancelButton_Pressed to the cancellationToken
            // field, which is why the field is replaced just below, before the task starts.
            sqlWaitMessageBox.CancelButton.Pressed += CancelButton_Pressed;

            cancellationToken = new CancellationTokenSource();
            // Cancels the running transfer when the operator cancels; its completion then releases
            // the worker blocked on downloadCompleted.
            cancellationToken.Token.Register(() =>
            {
                var client = activeClient;
                if (client != null)
                    client.CancelAsync();
            });

            // The copy runs off the UI thread so that ShowDialog can display progress; the target
            // keeps the selected file name inside the dependency folder.
            Task.Run(() => StartDownloadFile(sqlWaitMessageBox, fileName, filepath + "\\" + selectedFileName));

            sqlWaitMessageBox.ShowDialog();

            // Gives the copy the source file's last write time instead of the time the copy was
            // written.
            if (System.IO.File.Exists(filepath + "\\" + selectedFileName))
                System.IO.File.SetLastWriteTime(filepath + "\\" + selectedFileName, new System.IO.FileInfo(fileName).LastWriteTime);
        }

        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            cancellationToken.Cancel();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new FilesDetailsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// If you open a new form that shouldn't call this form when pressing the back button, remember
        /// to call this method.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Controls are released before the form itself is closed.
            if (BackButton != null)
                BackButton.Dispose();

            if (ImportButton != null)
                ImportButton.Dispose();

            if (listBox != null)
                listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // LocalizerFileImportForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LocalizerFileImportForm";
            this.Text = "LocalizerFileImportForm";
            this.ResumeLayout(false);
        }
    }
}
