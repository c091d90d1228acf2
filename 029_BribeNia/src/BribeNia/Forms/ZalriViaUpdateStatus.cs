using System;

namespace BribeNia.Forms
{
    /// <summary>
    /// Holds the message and progress data for the update screen, and raises UpgradeProgressCalled
    /// so that subscribers redraw.
    /// </summary>
    public struct ZalriViaUpdateStatus
    {
        public delegate void UpgradeProgressCalledEventHandler(object sender // the object that called the event
  , System.EventArgs e);

        /// <summary>
        /// Declare the event using the delegate. 
        /// </summary>
        public event UpgradeProgressCalledEventHandler UpgradeProgressCalled;
        /// <summary>
        /// Raise an event.
        /// </summary>
        /// <param name="e"></param>
        public void OnUpgradeProgressCalled(System.EventArgs e)
        {
            if (UpgradeProgressCalled != null)
            {
                // The sender is this passed as object, so it is a boxed copy of the struct, not
                // the instance that raised the event.
                UpgradeProgressCalled(this, e);
            }
        }


        private string _Message;

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private bool _showProgressbar;

        public bool ShowProgressbar
        {
            get { return _showProgressbar; }
            set { _showProgressbar = value; }
        }

        private int _progressCount;

        public int ProgressCount
        {
            get { return _progressCount; }
        }

        private int _totalProgressCount;

        public int TotalProgressCount
        {
            get { return _totalProgressCount; }
        }

        /// <summary>
        /// Sets the progress points to its passed values
        /// </summary>
        /// <param name="progressCount"></param>
        /// <param name="totalProgressCount"></param>
        public void SetProgressBarParameters(int progressCount, int totalProgressCount)
        {
            _progressCount = progressCount;
            _totalProgressCount = totalProgressCount;
        }
    }
}
