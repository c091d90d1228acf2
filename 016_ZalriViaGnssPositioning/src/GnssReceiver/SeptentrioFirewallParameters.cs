/*
 * Pairs a firewall mode with port numbers, fixed at construction; a default instance has null
 * Ports.
 */
namespace ZalriVia.GnssPositioning.GnssReceiver;

internal readonly struct SeptentrioFirewallParameters
{
    internal SeptentrioFirewallParameters(SeptentrioFirewallMode firewallMode, int[] ports)
    {
        FirewallMode = firewallMode;
        Ports = ports;
    }

    internal SeptentrioFirewallMode FirewallMode { get; }

    internal int[] Ports { get; }
}
