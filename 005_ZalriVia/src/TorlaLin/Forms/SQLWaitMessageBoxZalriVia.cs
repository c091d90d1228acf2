using System;
using System.Threading;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.Logging;

namespace TorlaLin.Forms
{
    /// <summary>
    /// Modal wait screen for a download or an office operation that runs on another thread: the
    /// operation reports through ProgressWatcher, the screen draws its progress bar, and closes with
    /// OK when the operation reports it has finished, or with Cancel from CancelButton. (The screen
    /// SQLWaitMessageBoxDP does the same for the ZalriViaIOMethods progress classes.)
    /// </summary>
    public class SQLWaitMessageBoxZalriVia : ZalriViaForm
    {
        private readonly ProgressWatcher progressWatcher = new ProgressWatcher();
        private bool processFinished;

        public SQLWaitMessageBoxZalriVia(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            DrawProgress(0);

            CancelButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            CancelButton.Pressed += (sender, e) => DialogResult = DialogResult.Cancel;

            progressWatcher.ProgressChanged += ProgressWatcher_ProgressChanged;
            progressWatcher.OperationFinished += ProgressWatcher_OperationFinished;
        }

        /// <summary>
        /// The operation reports its progress and its end here.
        /// </summary>
        public ProgressWatcher ProgressWatcher => progressWatcher;

        /// <summary>
        /// Closes the screen with Cancel; the caller adds what stops the operation.
        /// </summary>
        public new PictureBoxButton CancelButton { get; }

        private void ProgressWatcher_ProgressChanged(object sender, ProgressWatcherEventArgs e)
        {
            if (processFinished || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new ThreadStart(delegate
            {
                if (e.TypeOfSequence == ProgressWatcherEventArgs.TypeOfSequenceEnum.WithProgress)
                {
                    DrawProgress(e.PercentageDoneCurrentSequence);
                }
            }));
        }

        private void ProgressWatcher_OperationFinished(object sender, OperationFinishedEventArgs e)
        {
            processFinished = true;
            Invoke(new ThreadStart(delegate { DialogResult = DialogResult.OK; }));
        }

        private void DrawProgress(int iPercentage)
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(Graphics_ZalriViaForm, iPercentage / 100f,
                mainMenuForm.allTextStrings.Project_Downloading, iPercentage + "%", 0, 0, true, false);
            PictureBox_ZalriViaForm?.Refresh();
        }
    }
}
