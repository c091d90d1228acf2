/*
 * Carries the outcome of a finished operation as one of two values. The extra enum members are
 * aliases, so Canceled equals Failed and Completed equals Successful in any comparison or switch.
 */
namespace ZalriVia.Common.Logging;

using System;

public class OperationFinishedEventArgs : EventArgs
{
    public enum ResultEnum
    {
        Successful = 1,
        ExceptionOccured = 2,
        // The names the main program (005) gives the same two outcomes.
        Success = Successful, SuccessFail = Successful, SuccessfulNoThrowException = Successful, SuccessLoading = Successful, Completed = Successful,
        Failed = ExceptionOccured, OperationFailed = ExceptionOccured, Canceled = ExceptionOccured, UnknownCancelledOrError = ExceptionOccured, NoConnectionToSQLserver = ExceptionOccured
    }

    /// <summary>
    /// Set by the constructor or the Result setter.
    /// </summary>
    private OperationFinishedEventArgs.ResultEnum result;

    public OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum result)
    {
        this.result = result;
    }

    public OperationFinishedEventArgs.ResultEnum Result
    {
        set { this.result = value; }
    }
}
