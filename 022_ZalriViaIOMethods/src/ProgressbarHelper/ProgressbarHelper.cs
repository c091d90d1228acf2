/*
 * Event plumbing for reporting progress of long operations. A ProgressWatcher raises
 * ProgressChanged with a ProgressWathcerEventArgs that carries a percentage, sequence number, text
 * and sequence type. It raises OperationFinished with an OperationFinishedEventArgs that carries a
 * success or exception result. The producer calls OnProgressChanged or OnOperationFinished, and
 * listeners subscribe to the events.
 */
using System;

namespace ZalriViaIOMethods.ProgressbarHelper
{
    public class OperationFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Each alias shares its number with the original, so OperationSuccess == Successful is
        /// true and one switch cannot list both as separate cases.
        /// </summary>
        public enum ResultEnum
        {
            Successful = 1,
            ExceptionOccured = 2,
            // The names the main program (005) gives the same two outcomes.
            OperationSuccess = Successful,
            OperationFailedNoInternetAccess = ExceptionOccured,
        }

        private ResultEnum result;

        public OperationFinishedEventArgs(ResultEnum result)
        {
            this.result = result;
        }

        public ResultEnum Result
        {
            get { return this.result; }
            set { this.result = value; }
        }
    }

    public class ProgressWatcher
    {
        public delegate void ProgressChangedDelegate(object sender, ProgressWathcerEventArgs e);
        public event ProgressChangedDelegate ProgressChanged;

        public delegate void OperationFinishedDelegate(object sender, OperationFinishedEventArgs e);
        public event OperationFinishedDelegate OperationFinished;

        /// <summary>
        /// Does nothing when no handler is subscribed. Handlers run synchronously on the caller's
        /// thread, and an exception thrown in one reaches the caller.
        /// </summary>
        public virtual void OnProgressChanged(ProgressWathcerEventArgs e)
        {
            if (ProgressChanged != null)
            {
                this.ProgressChanged(this, e);
            }

        }

        public virtual void OnOperationFinished(OperationFinishedEventArgs e)
        {
            if (OperationFinished != null)
            {
                this.OperationFinished(this, e);
            }
        }
    }

    public class ProgressWathcerEventArgs : EventArgs
    {
        /// <summary>
        /// ProgressBar and PStepLogStep hold the same values as WithProgress and WithOutProgress
        /// and compare equal to them.
        /// </summary>
        public enum TypeOfSequenceEnum
        {
            WithProgress    = 1,
            WithOutProgress = 2,
            // The names the main program (005) gives them: a progress bar, or steps without a percentage.
            ProgressBar     = WithProgress,
            PStepLogStep    = WithOutProgress
        }

        string textToAdd;
        int percentageDoneCurrentSequence;
        int currentSequence;
        TypeOfSequenceEnum typeOfSequence;
        
        /// <summary>
        /// The percentage can only be set here, since its property has no setter. No range check is
        /// made, so values outside 0 to 100 pass through unchanged.
        /// </summary>
        public ProgressWathcerEventArgs(int percentageDoneCurrentSequence, int currentSequence, string textToAdd, TypeOfSequenceEnum typeOfSequence)
        {
            this.CurrentSequence = currentSequence;
            this.percentageDoneCurrentSequence = percentageDoneCurrentSequence;
            this.textToAdd = textToAdd;
            this.typeOfSequence = typeOfSequence;
        }

        public string TextToAdd
        {
            get { return textToAdd; }
            set { textToAdd = value; }
        }

        /// <summary>
        /// This process is counted in percentage of the process you are currently running. Each the countdown starts for you.
        /// </summary>
        public int PercentageDoneCurrentSequence
        {
            get { return percentageDoneCurrentSequence; }

        }

        /// <summary>
        /// Number of SEQUENCES in LandXMLCreator
        /// </summary>
        public int CurrentSequence
        {
            get { return currentSequence; }
            set { currentSequence = value; }
        }

        public TypeOfSequenceEnum TypeOfSequence
        {
            get { return typeOfSequence; }
            set { typeOfSequence = value; }
        }
        
    }
}
