/*
 * Immutable progress report. The constructor stores a percentage for the current step, the step's
 * position among the total, text to add, and whether the sequence reports a percentage. Read-only
 * properties return these values unchanged.
 */
namespace ZalriVia.Common.Logging;

using System;

public class ProgressWatcherEventArgs : EventArgs
{
    public enum TypeOfSequenceEnum
    {
        WithProgress = 1,
        WithOutProgress = 2,
        // The names the main program (005) gives sequences that report a percentage.
        LongSequenceProgressPercentage = WithProgress, FileDownload = WithProgress, FileDownLoad = WithProgress
    }

    private readonly string textToAdd;
    private readonly int percentageDoneCurrentSequence;
    private readonly long currentSequence;
    private readonly long totalSequences;
    private readonly TypeOfSequenceEnum typeOfSequence;

    /// <summary>
    /// No ranges are checked, so a percentage over 100 or a current sequence past the total is
    /// passed through as given. The long counts allow sequence numbers beyond int range.
    /// </summary>
    public ProgressWatcherEventArgs(int percentageDoneCurrentSequence, long currentSequence, long totalSequences,
        string textToAdd, TypeOfSequenceEnum typeOfSequence)
    {
        this.totalSequences = totalSequences;
        this.currentSequence = currentSequence;
        this.percentageDoneCurrentSequence = percentageDoneCurrentSequence;
        this.textToAdd = textToAdd;
        this.typeOfSequence = typeOfSequence;
    }

    public string TextToAdd => textToAdd;

    public int PercentageDoneCurrentSequence => percentageDoneCurrentSequence;

    public long CurrentSequence => currentSequence;

    public long TotalSequences => totalSequences;

    public TypeOfSequenceEnum TypeOfSequence => typeOfSequence;
}
