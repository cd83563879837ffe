/*
 * Settable terminal record whose members are all strings except the Guid, which is spelled ID
 * rather than Id.
 */
using System;
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IValidTerminal
    {
        string Name { get; set; }
        Guid ID { get; set; }
        string TerminalType { get; set; }
        string TerminalMode { get; set; }
    }
}
