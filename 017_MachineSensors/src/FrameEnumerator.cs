/*
 * A struct that steps through an array of frames and can also filter it. The indexer returns a new
 * enumerator that holds only the frames with the given sensor id and position, or with the id
 * alone when the position is Unknown. Enumerating it as IEnumerable<FrameEnumerator> yields the
 * enumerator itself after each successful MoveNext, so calling CurrentFrame on each yielded value
 * gives that step's frame.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

internal struct FrameEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerable<FrameEnumerator>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IFrame[] messages;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int position;

    internal FrameEnumerator(IFrame[] messages) : this()
    {
        this.messages = messages;
        this.position = -1;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FrameEnumerator this[FramePosition position, uint sensorId]
    {
        get
        {
            // The default value has null messages, so MoveNext on it returns false at once.
            if (messages == null) return default(FrameEnumerator);

            List<IFrame> result = new List<IFrame>();
            foreach (IFrame m in messages)
            {
                if (m.GetPosition() == position && m.GetSensorId() == sensorId)
                    result.Add(m);
                else if (position == FramePosition.Unknown && m.GetSensorId() == sensorId)
                    result.Add(m);
            }

            return new FrameEnumerator(result.ToArray());
        }
    }

    public IFrame CurrentFrame()
    {
        // Before the first MoveNext, or past the end, the index is out of range, and this is
        // reported as InvalidOperationException, as other enumerators do.
        try
        {
            return messages[position];
        }
        catch (IndexOutOfRangeException)
        {
            throw new InvalidOperationException();
        }
    }

    object System.Collections.IEnumerator.Current => CurrentFrame();

    public bool MoveNext()
    {
        if (this.messages == null) return false;
        position++;
        return (position < messages.Length);
    }

    public void Reset()
    {
        position = -1;
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
        // Returned as an IEnumerator, this struct is boxed as a copy, so iterating the result leaves this instance's
        // position unchanged.
        return this;
    }

    IEnumerator<FrameEnumerator> IEnumerable<FrameEnumerator>.GetEnumerator()
    {
        // Stepping a copy leaves this instance's position untouched.
        FrameEnumerator e = this;
        while (e.MoveNext()) yield return e;
    }
}
