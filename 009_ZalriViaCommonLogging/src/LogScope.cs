/*
 * Keeps a per-async-flow chain of logging scopes. Push makes a new scope current with the previous
 * one as its parent, and returns a disposer that restores that parent. Because the current scope
 * lives in an AsyncLocal, each async flow sees its own chain. Disposers should run in reverse
 * order of the pushes.
 */
namespace ZalriVia.Common.Logging;

using System;
using System.Threading;

public class LogScope
{
    private static AsyncLocal<LogScope> _current = new AsyncLocal<LogScope>();

    private readonly string name;
    private readonly object state;

    private LogScope parent;

    public LogScope(string name, object state)
    {
        this.name = name;
        this.state = state;
    }

    public LogScope Parent => parent;

    private void SetParent(LogScope scope)
    {
        parent = scope;
    }

    public static LogScope Current
    {
        get { return _current.Value; }
        set { _current.Value = value; }
    }

    public static IDisposable Push(string name, object state)
    {
        var temp = Current;
        Current = new LogScope(name, state);
        Current.SetParent(temp);

        return new ScopeDisposer();
    }

    /// <summary>
    /// Only the state is rendered; a null state gives null.
    /// </summary>
    public override string ToString()
    {
        return state?.ToString();
    }

    private sealed class ScopeDisposer : IDisposable
    {
        public void Dispose()
        {
            Current = Current.Parent;
        }
    }
}
