/*
 * Carries upgrade progress: a message, whether to show a progress bar, a count and total set
 * together through SetProgressBarParameters, and an event raised on demand by
 * OnUpgradeProgressCalled.
 */
using System;

namespace TorlaLin
{
    /// <summary>
    /// Being a struct, each copy made by assignment or by passing it by value has its own
    /// properties and its own event subscriber list.
    /// </summary>
    public struct UpdateStatus
    {
        public delegate void UpgradeProgressCalledEventHandler(object sender, EventArgs e);

        public event UpgradeProgressCalledEventHandler UpgradeProgressCalled;

        public string Message
        {
            get;
            set;
        }

        public bool ShowProgressbar
        {
            get;
            set;
        }
        public int ProgressCount
        {
            get;
            private set;
        }
        public int TotalProgressCount
        {
            get;
            private set;
        }

        public void SetProgressBarParameters(int progressCount,int totalProgressCount)
        {
            ProgressCount = progressCount;
            TotalProgressCount = totalProgressCount;
        }

        public void OnUpgradeProgressCalled(EventArgs e)
        {
            if (UpgradeProgressCalled != null)
                UpgradeProgressCalled(this, e);
        }
    }
}
