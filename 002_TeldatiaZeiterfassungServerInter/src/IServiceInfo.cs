/*
 * Read-only description of a service: version, names, an IP address as a string and its
 * ServiceModes value.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IServiceInfo
    {
        string Version { get; }
        string ServiceName { get; }
        string ServerName { get; }
        string ServerIPAddress { get; }
        ServiceModes ServiceMode { get; }
    }
}
