/*
 * Carries dynamic DNS settings as values fixed at construction: a provider, optional credentials
 * and host name, and a bind choice.
 */
namespace ZalriVia.GnssPositioning.GnssReceiver;

internal readonly struct SeptentrioDynamicDnsParameters
{
    /// <summary>
    /// The three string arguments may be null, and nothing here checks them.
    /// </summary>
    internal SeptentrioDynamicDnsParameters(SeptentrioDynamicDnsProvider provider, string? userName, string? password, string? hostName, SeptentrioDynamicDnsBind bind)
    {
        Provider = provider;
        UserName = userName;
        Password = password;
        HostName = hostName;
        Bind = bind;
    }

    internal SeptentrioDynamicDnsProvider Provider { get; }

    internal string? UserName { get; }

    internal string? Password { get; }

    internal string? HostName { get; }

    internal SeptentrioDynamicDnsBind Bind { get; }
}
