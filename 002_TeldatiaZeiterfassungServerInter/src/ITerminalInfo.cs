/*
 * Read-only identification of a terminal: version, name, description, IP address and computer name
 * as strings, plus a Guid.
 */
using System;
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface ITerminalInfo
    {
        string Version { get; }
        string Name { get; }
        string Beschreibung { get; }
        string IPAddress { get; }
        string ComputerName { get; }
        Guid Id { get; }
    }
}
