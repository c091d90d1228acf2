namespace ZalriVia.Common.Logging;

/// <summary>
/// Keys of the values the adapter puts in the mapped diagnostics context; layouts read them as ${mdc:item=...}.
/// </summary>
public static class MappedContextKeys
{
    public const string Operation = "Operation";
}
