/*
 * Mutable struct carrying what the update screen shows (message, whether a bar is drawn, its count
 * and total), plus an event that asks subscribers to redraw. Setting values does not raise the
 * event, so callers set everything first and then call OnUpgradeProgressCalled.
 */
using System;
using OpenNETCF;

namespace BribeNia.Forms
{
    public struct ZalriViaUpdateStatus
    {
        public delegate void UpgradeProgressCalledEventHandler(object sender, EventArgs e);
        private UpgradeProgressCalledEventHandler

            upgradeProgressCalled;

        public event UpgradeProgressCalledEventHandler
               UpgradeProgressCalled
        {
            add { upgradeProgressCalled += value; }
            remove { upgradeProgressCalled -= value; }
        }

        /// <summary>
        /// With no subscribers nothing happens. The sender passed on is a boxed copy of this
        /// struct.
        /// </summary>
        public void OnUpgradeProgressCalled(EventArgs e)
        {
            if (upgradeProgressCalled != null)
                upgradeProgressCalled(this, e);
        }


        private string message;
        private bool showProgressbar;
        private int progressCount;
        private int totalProgressCount;

        public string Message
        {
            get { return message; }
            set { this.message = value; }
        }

        public bool ShowProgressbar
        {
            get { return showProgressbar; }
            set { showProgressbar = value; }
        }

        public int ProgressCount
        {
            get { return progressCount; }
        }

        public int TotalProgressCount
        {
            get { return totalProgressCount; }
        }

        /// <summary>
        /// This is the only place count and total are set, and they are always set together; their
        /// properties are read-only.
        /// </summary>
        public void SetProgressBarParameters(int progressCount, int totalProgressCount)
        {
            this.progressCount = progressCount;
            this.totalProgressCount = totalProgressCount;
        }
    }
}
